<%@ Page Language="C#" Inherits="member_WebOt_Login" %>
<html>
<head><title>会员登录</title></head>
<body>
<form runat="server">
<p>帐号 <asp:TextBox ID="TxtUserId" runat="server" /></p>
<p>密码 <asp:TextBox ID="TxtPassword" runat="server" TextMode="Password" /></p>
<asp:Button ID="CmdLogin" runat="server" Text="登录" OnClick="CmdLogin_Click" />
</form>
</body>
</html>
