using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class member_WebOt_mem_data
{
    protected TextBox TxtUsername, TxtXynd, TxtPassword;
    protected HtmlTable TableA;
    protected Button CmdOk;
}
