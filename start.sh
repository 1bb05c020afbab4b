#!/bin/sh
cd "$(dirname "$0")"
python3 stubs/sqlserver.py "${1:-personal.db}" &
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
exec nginx -c "$PWD/nginx.conf" -g 'daemon off;'
