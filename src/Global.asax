<%@ Application Language="C#" %>
<script runat="server">
    protected void Application_Start(object sender, EventArgs e)
    {
        foreach (string vKey in System.Configuration.ConfigurationManager.AppSettings)
        {
            Application[vKey] = System.Configuration.ConfigurationManager.AppSettings[vKey];
        }
    }
</script>
