<%@ Page Language="C#" Inherits="member_WebOt_mem_data" %>
<html>
<head><title>会员资料</title></head>
<body>
<form runat="server">
<p>会员 <asp:TextBox ID="TxtUsername" runat="server" ReadOnly="true" /> 信用额度 <asp:TextBox ID="TxtXynd" runat="server" ReadOnly="true" /></p>
<table id="TableA" runat="server">
<tr><td>类别</td><td>返水</td><td>单注最低</td><td>单项限额</td><td>单注限额</td></tr>
</table>
<p>新密码 <asp:TextBox ID="TxtPassword" runat="server" TextMode="Password" /> <asp:Button ID="CmdOk" runat="server" Text="修改密码" OnClick="CmdOk_Click" /></p>
</form>
</body>
</html>
