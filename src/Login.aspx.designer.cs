using System.Web.UI.WebControls;

public partial class member_WebOt_Login
{
    protected TextBox TxtUserId, TxtPassword;
    protected Button CmdLogin;
}
