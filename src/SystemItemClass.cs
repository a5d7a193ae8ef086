/*
 * Checks that the session's UserId still exists in SystemUsers and, when it does not, redirects to
 * the given logout URL without ending the response. SqlConn starts empty and must be set before
 * the check.
 */
using System;
using System.Data.OleDb;
using System.Web.UI;

public class SystemItemClass
{
    public string SqlConn = "";

    public SystemItemClass(string vTimeZone) { }

    #region 登录验证
    public bool User_Login_Verification(Page vPage, string vLogoutUrl)
    {
        OleDbConnection TempConnection = new OleDbConnection(SqlConn);
        TempConnection.Open();
        OleDbCommand TempSelectComm = new OleDbCommand("SELECT UserId FROM SystemUsers WHERE UserId = ?", TempConnection);
        TempSelectComm.Parameters.AddWithValue("@UserId", Convert.ToString(vPage.Session["UserId"]));
        OleDbDataReader TempReader = TempSelectComm.ExecuteReader();
        bool TempFound = TempReader.Read();
        TempReader.Close();
        TempConnection.Close();

        if (!TempFound)
        {
            vPage.Response.Redirect(vLogoutUrl, false);
        }
        return TempFound;
    }
    #endregion
}
