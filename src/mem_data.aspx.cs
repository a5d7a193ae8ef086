/*
 * Serves a user's data page. After a login check it fills the user name and a credit value from
 * session. On first load it adds one table row per class, read from a view chosen by game type.
 * The password button encrypts the user id joined with the new password and updates SystemUsers,
 * alerting when one row changes. Both paths use the connection field that Page_Load creates.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;


partial class member_WebOt_mem_data : System.Web.UI.Page
{
    /// <summary>
    /// Set from the query string; decides which view ImageShow reads.
    /// </summary>
    private string mGameType = "";
    private OleDbConnection myConnection;

    protected void Page_Load(object sender, EventArgs e)
    {
        mGameType = Request.QueryString["GameType"];

        // Created on every request, postbacks included, because CmdOk_Click runs after Page_Load
        // and opens this same object.
        myConnection = new OleDbConnection(Application["MySqlConn"].ToString());

        SystemItemClass TempSystemItemClass = new SystemItemClass(Application["TimeZone"].ToString());
        TempSystemItemClass.SqlConn = Application["MySqlConn"].ToString();
        // On failure the page returns before the session values are shown.
        if (TempSystemItemClass.User_Login_Verification(this.Page, Application["UserLogoutUrl"].ToString()) == false)
        {
            return;
        }

        TxtUsername.Text = Session["UserId"].ToString();
        TxtXynd.Text = Session["UserTmXynd"].ToString();


        // The table is built only on first load; finally closes the connection even if ImageShow
        // throws.
        if (!this.IsPostBack)
        {
            myConnection.Open();
            try { ImageShow(mGameType); }
            finally { myConnection.Close(); }
        }
    }

    #region 图片显示
    private void ImageShow(string vGameType)
    {
        string mySQL = "";

        // Only "TM", "D3" and "P3" have queries; for any other game type mySQL stays an empty
        // string.
        switch (vGameType)
        {
            case "TM":
                mySQL = "SELECT   TmClassName, TmTypeFs, TmTypeDx, TmTypeDz,TmTypeDd    FROM v_TmClassUser where UserId = ?" +
                    " Order by showid,TmClassId ";
                break;
            case "D3":
                mySQL = "SELECT   TmClassName, TmTypeFs, TmTypeDx, TmTypeDz,TmTypeDd    FROM v_D3ClassUser where UserId = ?" +
                    " Order by showid,TmClassId ";
                break;
            case "P3":
                mySQL = "SELECT   TmClassName, TmTypeFs, TmTypeDx, TmTypeDz,TmTypeDd    FROM v_P3ClassUser where UserId = ?" +
                    " Order by showid,TmClassId ";
                break;

        }
        OleDbCommand TempSelectComm = new OleDbCommand(mySQL, myConnection);
        // OleDb uses the positional "?" here, so the parameter name is not matched against the
        // text.
        TempSelectComm.Parameters.AddWithValue("@UserId", Convert.ToString(Session["UserId"]));
        OleDbDataReader TempReader = TempSelectComm.ExecuteReader();
        HtmlTableRow trA;
        HtmlTableCell tcA;

        while (TempReader.Read())
        {
            trA = new HtmlTableRow();

            // Each row holds the class name on the left, then TmTypeFs, TmTypeDd, TmTypeDx and
            // TmTypeDz on the right. The cells follow this add order, not the SELECT order, so Dd
            // comes before Dx.
            tcA = new HtmlTableCell();
            tcA.Attributes.Add("class", "ball_td");
            tcA.InnerHtml = "<P align=\"left\"><FONT color=\"#000000\">" + TempReader["TmClassName"].ToString() + "</FONT></P>";
            trA.Controls.Add(tcA);

            tcA = new HtmlTableCell();
            tcA.InnerHtml =
            "<P align=\"right\"><FONT color=\"#000000\">" +
            TempReader["TmTypeFs"].ToString() + "</FONT></P>";
            trA.Controls.Add(tcA);

            tcA = new HtmlTableCell();
            tcA.InnerHtml =
            "<P align=\"right\"><FONT color=\"#000000\">" +
            TempReader["TmTypeDd"].ToString() + "</FONT></P>";
            trA.Controls.Add(tcA);

            tcA = new HtmlTableCell();
            tcA.InnerHtml =
            "<P align=\"right\"><FONT color=\"#000000\">" +
            TempReader["TmTypeDx"].ToString() + "</FONT></P>";

            trA.Controls.Add(tcA);

            tcA = new HtmlTableCell();
            tcA.InnerHtml =
            "<P align=\"right\"><FONT color=\"#000000\">" +
            TempReader["TmTypeDz"].ToString() + "</FONT></P>";
            trA.Controls.Add(tcA);

            // Every data row gets class list_cen.
            trA.Attributes.Add("class", "list_cen");
            TableA.Rows.Add(trA);
        }
        TempReader.Close();
    }
    #endregion

    #region 按钮操作
    protected void CmdOk_Click(object sender, EventArgs e)
    {
        try
        {
            myConnection.Open();
            ClsEncrypt TempEncrypt = new ClsEncrypt();

            // The input is the session user id followed by the trimmed new password, e.g. "u1" and
            // " abc " give "u1abc", passed with the fixed arguments "01234567" and "1".
            string TempEncryptPassword = TempEncrypt.EncryptToNum(Session["UserId"] + TxtPassword.Text.Trim(), "01234567", "1");

            OleDbCommand TempUpdateComm = new OleDbCommand("update SystemUsers " +
                " set UserPassword = ? " +
                " where userid = ? ", myConnection);
            TempUpdateComm.Parameters.AddWithValue("@UserPassword", TempEncryptPassword);
            TempUpdateComm.Parameters.AddWithValue("@UserId", Convert.ToString(Session["UserId"]));
            // The alert appears only when exactly one row is updated; if no user id matches, zero
            // rows change and nothing is shown.
            if (TempUpdateComm.ExecuteNonQuery() == 1)
            {
                Response.Write("<script>alert('密码修改完成！')</script>");
            }
            myConnection.Close();
        }
        catch (System.Data.OleDb.OleDbException Objerror)
        {
            // On a database error the connection is closed before the alert is written.
            myConnection.Close();
            Response.Write("<script>alert('提示信息！ " + Objerror.Message.Replace("'", " ").Replace("\r\n", " ") + " ')</script>");
        }
        catch (Exception x)
        {
            Response.Write("<script>alert('错误信息！ " + x.Message.Replace("'", " ").Replace("\r\n", " ") + "')</script>");
        }
    }
    #endregion
}
