public partial class WebPageFoot : System.Web.UI.UserControl
{
    /// <summary>
    /// Public so a containing page can set it; starts as an empty string.
    /// </summary>
    public string CoName = "";
}
