#!/bin/bash
cd "$(dirname "$0")"
db=$(mktemp -u)
setsid ./start.sh $db &>/dev/null &
trap "kill -- -$!; rm $db" EXIT
for i in {1..60}; do curl -sf localhost:8080/WebForm1.aspx >/dev/null && break; sleep 2; done
sqlite3 $db "INSERT INTO PersonalDetails VALUES (1,'<i>','O''Hara',30),(2,'Bo','Li',41)"
passed=0 failed=0
check() { [[ $2 == $3 ]] && ((++passed)) || { ((++failed)); echo "FAIL: $1"; }; }
get() { curl -s -w %{http_code} localhost:8080/GetData.aspx?id=$1; }
check "id gives its row, encoded" "$(get 1)$(get 2)" '<tr><td>&lt;i&gt;</td><td>O&#39;Hara</td><td>30</td></tr><form*200<tr><td>Bo</td><td>Li</td><td>41</td></tr><form*200'
check "unknown or empty id: no row" "$(get 3) $(get)" '<form*200 <form*200'
check "non-numeric id: 500" "$(get x)" '*500'
check "form asks GetData.aspx" "$(curl -s localhost:8080/WebForm1.aspx)" '*<input id="personId"*<button*GetData.aspx?id=*'
echo "$passed passed, $failed failed"
((!failed))
