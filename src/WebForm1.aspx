<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="WebApplication2.WebForm1" %>
<!DOCTYPE html>
<form id="form1" runat="server">
  <input id="personId" />
  <button type="button" onclick="showPerson()">Show</button>
  <table>
    <thead><tr><th>First name</th><th>Last name</th><th>Age</th></tr></thead>
    <tbody id="details"></tbody>
  </table>
</form>
<script>
  function showPerson() {
    var details = document.getElementById("details");
    details.innerHTML = "";
    fetch("GetData.aspx?id=" + encodeURIComponent(document.getElementById("personId").value))
      .then(response => response.ok ? response.text() : "")
      .then(rows => details.innerHTML = rows);
  }
</script>
