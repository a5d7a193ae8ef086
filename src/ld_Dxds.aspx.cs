/*
 * Builds a rate page for one game type. It checks the login, loads the user's session values and
 * shows the current draw number and date. If play is stopped it shows only the stopped view.
 * Otherwise it picks one of two class ids and highlights the matching tag. On first load for class
 * "63", tmplshow reads rows from v_p3type and writes each row's rate, or a stop mark, into
 * hyperlinks found by caption. Page_Load opens the shared connection before calling tmplshow and
 * closes it afterwards. Errors from either method are sent back as a script alert.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

partial class member_WebOt_ld_Fs : System.Web.UI.Page
{
    #region 变量定义

    /// <summary>
    /// Taken from the query string and passed to Get_Page_Session along with the reference fields
    /// below.
    /// </summary>
    public string mGameType = "";
    /// <summary>
    /// Defaults to "63" when the query string gives no class id; Page_Load narrows it to "63" or
    /// "20".
    /// </summary>
    private string mClassid = "63";
    /// <summary>
    /// Filled by Get_Page_Session; any value other than "play" hides the betting table and ends
    /// Page_Load early.
    /// </summary>
    private string mPlayStop = "";
    private string mtmtypeStop = "";

    public string mOtMessage = "";

    private OleDbTransaction myTrans;
    private OleDbConnection myConnection;

    private double MUserTmje = 0;
    private string mWinno;
    private string mWindate;
    private string mCono;
    private string mCoName;
    private string mUserId;
    private string mClientIP_User;
    private string mUserLevel;
    private string mUserLevelPl;
    private string mPercentNumD;
    private string mPercentNumC;
    private string mPercentNumB;
    private string mPercentNumA;
    private string mUserXynd;
    private string mUserXyndyy;
    private string mMoneyName;

    #endregion


    #region 初始化确认
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            mGameType = Request.QueryString["GameType"];

            // Created here but opened only after the stop and class checks, so the early returns
            // never open it.
            myConnection = new OleDbConnection(Application["MySqlConn"].ToString());

            SystemItemClass TempSystemItemClass = new SystemItemClass(Application["TimeZone"].ToString());
            TempSystemItemClass.SqlConn = Application["MySqlConn"].ToString();
            // On failed verification the page returns before any session value is loaded.
            if (TempSystemItemClass.User_Login_Verification(this.Page, Application["UserLogoutUrl"].ToString()) == false)
            { return; }

            ClsDataManage TempClsDataManage = new ClsDataManage(Application["TimeZone"].ToString());
            // Fills the fields by reference from session data for this game type; mPlayStop,
            // mWinno and mWindate used below come from here.
            TempClsDataManage.Get_Page_Session(this.Page, mGameType,
                ref mWinno, ref mWindate, ref mCono, ref mCoName, ref mUserId, ref mMoneyName,
                ref mUserXynd, ref mUserXyndyy, ref mClientIP_User, ref mUserLevel,
                ref mUserLevelPl, ref mOtMessage, ref mPlayStop, ref mtmtypeStop,
                ref mPercentNumD, ref mPercentNumC, ref mPercentNumB, ref mPercentNumA);

            WebPageFoot1.CoName = mCoName;
            LabNowDate.Text = ClsGetNow.GetNowTimeZone(Application["TimeZone"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");

            Labtmwinno.Text = mWinno;
            Labtmwindate.Text = mWindate;

            if (mPlayStop != "play")
            {
                TableKK.Visible = false;
                Td_Cont.Attributes.Add("class", "Td_Table_Stop");
                return;
            }
            Td_Cont.Attributes.Add("class", "Td_Table");


            // Overrides the default class id only when the query value is non-empty.
            if (!string.IsNullOrEmpty(Request.QueryString["classid"]))
            {
                mClassid = Request.QueryString["classid"];
            }


            // Only "63" and "20" are kept; any other value, e.g. "7", is rewritten to "20" and
            // highlights the second tag, so later code never sees an unknown id.
            switch (mClassid)
            {
                case "63":
                    linkZm1.Attributes.Add("class", "onTagClick");
                    break;
                case "20":
                    linkZm2.Attributes.Add("class", "onTagClick");
                    break;
                default:
                    mClassid = "20";
                    linkZm2.Attributes.Add("class", "onTagClick");
                    break;
            }

            // Keeps the final class id in a hidden field so it travels with the page.
            TxtClassid.Value = mClassid;

            // Must be opened before tmplshow, which runs its query on this connection without
            // opening it.
            myConnection.Open();
            // Rates and visibility are set only on the first request; postbacks skip this block.
            if (!this.IsPostBack)
            {
                if (mClassid == "63")
                {
                    tmplshow(mClassid);
                }
                else
                {
                    LabeltmfszhCap.Visible = false;
                    Labeltmfszh.Visible = false;
                }

                // The group controls are hidden for both class ids.
                LabGroup.Visible = false;
                GroupNum.Visible = false;
                LabUnit.Visible = false;
            }

            myConnection.Close();
        }
        catch (System.Data.OleDb.OleDbException Objerror)
        {
            // Apostrophes and CR/LF pairs become spaces so the message stays inside the
            // single-quoted JavaScript string.
            Response.Write("<script>alert('提示信息！ " + Objerror.Message.Replace("'", " ").Replace("\r\n", " ") + " ')</script>");
        }
        catch (Exception x)
        {
            Response.Write("<script>alert('错误信息！ " + x.Message.Replace("'", " ").Replace("\r\n", " ") + "')</script>");
        }
    }

    /// <summary>
    /// For each row it finds a HyperLink whose id is "Label" plus TmTypeCaption, e.g. caption "X"
    /// gives control "LabelX". When TmTypeStop is "1" it shows "封" with class Show_PlStop;
    /// otherwise it shows TmTypePl. It expects myConnection to be open already.
    /// </summary>
    private void tmplshow(string vtmClassId)
    {
        try
        {
            // The third column's name is taken from the session value D3UserLevelPl, so which
            // column is selected depends on that session entry.
            OleDbCommand TempSelectComm = new OleDbCommand("SELECT TmTypeId, TmTypeCaption, "
                + Session["D3UserLevelPl"].ToString() + "  FROM v_p3type WHERE tmClassId = ? and  cono = ? ORDER By TmTypeId ", myConnection);
            // OleDb binds "?" placeholders by position, so these two calls must stay in the same
            // order as tmClassId and cono in the text.
            TempSelectComm.Parameters.AddWithValue("@tmClassId", vtmClassId ?? "");
            TempSelectComm.Parameters.AddWithValue("@cono", Convert.ToString(Session["CoNo"]));
            OleDbDataReader TempReader = TempSelectComm.ExecuteReader();

            while (TempReader.Read())
            {
                System.Web.UI.WebControls.HyperLink tmplHyperLink = (System.Web.UI.WebControls.HyperLink)this.FindControl("Label" + TempReader["TmTypeCaption"].ToString());

                if (TempReader["TmTypeStop"].ToString() == "1")
                {
                    tmplHyperLink.Text = "封";
                    tmplHyperLink.Attributes.Add("class", "Show_PlStop");

                }
                else
                {
                    // "0.###" drops trailing zeros, so 9.500 shows as "9.5" and 9.000 as "9".
                    tmplHyperLink.Text = decimal.Parse(TempReader["TmTypePl"].ToString()).ToString("0.###");
                }
            }
            TempReader.Close();
        }
        catch (System.Data.OleDb.OleDbException Objerror)
        {
            Response.Write("<script>alert('提示信息！ " + Objerror.Message.Replace("'", " ").Replace("\r\n", " ") + " ')</script>");
        }
        catch (Exception x)
        {
            Response.Write("<script>alert('错误信息！ " + x.Message.Replace("'", " ").Replace("\r\n", " ") + "')</script>");
        }

    }
    #endregion
}
