/*
 * Fills a page's member and draw fields through ref parameters. Most come straight from session
 * values set at sign-in, and the rest from one SystemDraw row joined to SystemCompany for the
 * given game type and the session's company number. The draw counts as open only when its PlayStop
 * is not "1" and the current time in the configured zone is still before its Windate.
 */
using System;
using System.Data.OleDb;
using System.Web.UI;

public class ClsDataManage
{
    private string mTimeZone;

    /// <summary>
    /// The zone is an hour offset from UTC, parsed as a double on each check, so a non-numeric
    /// value fails only when a draw row is read whose PlayStop is not "1".
    /// </summary>
    public ClsDataManage(string vTimeZone) { mTimeZone = vTimeZone; }

    #region 页面会员及开奖资料
    public void Get_Page_Session(Page vPage, string vGameType,
        ref string vWinno, ref string vWindate, ref string vCono, ref string vCoName, ref string vUserId, ref string vMoneyName,
        ref string vUserXynd, ref string vUserXyndyy, ref string vClientIP_User, ref string vUserLevel,
        ref string vUserLevelPl, ref string vOtMessage, ref string vPlayStop, ref string vtmtypeStop,
        ref string vPercentNumD, ref string vPercentNumC, ref string vPercentNumB, ref string vPercentNumA)
    {
        // Convert.ToString turns a missing session key, which gives null, into an empty string
        // instead of throwing.
        Func<string, string> TempSession = vKey => Convert.ToString(vPage.Session[vKey]);
        vCono = TempSession("CoNo");
        vCoName = TempSession("CoName");
        vUserId = TempSession("UserId");
        vMoneyName = TempSession("MoneyName");
        vUserXynd = TempSession("UserTmXynd");
        vUserXyndyy = TempSession("UserTmXyndyy");
        vClientIP_User = TempSession("ClientIP");
        vUserLevel = TempSession("UserLevel");
        vUserLevelPl = TempSession("UserLevelPl");
        vPercentNumA = TempSession("PercentNumA");
        vPercentNumB = TempSession("PercentNumB");
        vPercentNumC = TempSession("PercentNumC");
        vPercentNumD = TempSession("PercentNumD");

        OleDbConnection TempConnection = new OleDbConnection(vPage.Application["MySqlConn"].ToString());
        TempConnection.Open();
        OleDbCommand TempSelectComm = new OleDbCommand("SELECT * FROM SystemDraw d JOIN SystemCompany c ON c.CoNo = d.CoNo WHERE d.GameType = ? AND d.CoNo = ? ", TempConnection);
        TempSelectComm.Parameters.AddWithValue("@GameType", vGameType ?? "");
        TempSelectComm.Parameters.AddWithValue("@CoNo", vCono);
        OleDbDataReader TempReader = TempSelectComm.ExecuteReader();
        // Starts as "stop" so that no matching row means a closed draw, while vWinno, vWindate,
        // vOtMessage and vtmtypeStop keep what the caller passed in.
        vPlayStop = "stop";
        if (TempReader.Read())
        {
            DateTime TempWindate = Convert.ToDateTime(TempReader["Windate"]);
            vWinno = TempReader["Winno"].ToString();
            vWindate = TempWindate.ToString("yyyy-MM-dd HH:mm:ss");
            vOtMessage = TempReader["OtMessage"].ToString();
            vtmtypeStop = TempReader["tmtypeStop"].ToString();
            // With zone "8" and Windate 20:30, play stays open until 12:30 UTC.
            if (TempReader["PlayStop"].ToString() != "1" && ClsGetNow.GetNowTimeZone(mTimeZone) < TempWindate)
            {
                vPlayStop = "play";
            }
        }
        TempReader.Close();
        TempConnection.Close();
    }
    #endregion
}
