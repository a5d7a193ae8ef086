<%@ Page Language="C#" Inherits="member_WebOt_ld_Fs" %>
<%@ Register TagPrefix="uc" TagName="WebPageFoot" Src="WebPageFoot.ascx" %>
<script runat="server">
    protected void Page_PreRender(object sender, EventArgs e) { DataBind(); }
</script>
<html>
<head><title>大小单双</title></head>
<body>
<form runat="server">
<input type="hidden" id="TxtClassid" runat="server" />
<p><%= mOtMessage %></p>
<p>期数 <asp:Label ID="Labtmwinno" runat="server" /> 开奖 <asp:Label ID="Labtmwindate" runat="server" /> 现在 <asp:Label ID="LabNowDate" runat="server" /></p>
<table><tr><td id="Td_Cont" runat="server">
<a id="linkZm1" runat="server" href='<%# "ld_Dxds.aspx?GameType=" + mGameType + "&classid=63" %>'>复式组合</a>
<a id="linkZm2" runat="server" href='<%# "ld_Dxds.aspx?GameType=" + mGameType + "&classid=20" %>'>大小单双</a>
<table id="TableKK" runat="server"><tr>
<td><asp:Label ID="LabeltmfszhCap" runat="server" Text="复式组合" /> <asp:HyperLink ID="Labeltmfszh" runat="server" /></td>
<td><asp:Label ID="LabGroup" runat="server" Text="组数" /><asp:TextBox ID="GroupNum" runat="server" /><asp:Label ID="LabUnit" runat="server" Text="组" /></td>
</tr></table>
</td></tr></table>
</form>
<uc:WebPageFoot ID="WebPageFoot1" runat="server" />
</body>
</html>
