/*
 * Handles the sign-in button. It encrypts the trimmed user id joined with the password, looks up a
 * user row matching both, copies that row's fields into session and redirects to the member data
 * page. No match or any exception is reported through a script alert written into the response.
 */
using System;
using System.Data.OleDb;

partial class member_WebOt_Login : System.Web.UI.Page
{
    #region 按钮操作
    protected void CmdLogin_Click(object sender, EventArgs e)
    {
        OleDbConnection myConnection = new OleDbConnection(Application["MySqlConn"].ToString());
        try
        {
            myConnection.Open();
            // The id is part of the encrypted text, so the value compared depends on both the id
            // and the password.
            string TempEncryptPassword = new ClsEncrypt().EncryptToNum(TxtUserId.Text.Trim() + TxtPassword.Text.Trim(), "01234567", "1");

            OleDbCommand TempSelectComm = new OleDbCommand("SELECT * FROM SystemUsers u JOIN SystemCompany c ON c.CoNo = u.CoNo " +
                " WHERE u.UserId = ? AND u.UserPassword = ? ", myConnection);
            TempSelectComm.Parameters.AddWithValue("@UserId", TxtUserId.Text.Trim());
            TempSelectComm.Parameters.AddWithValue("@UserPassword", TempEncryptPassword);
            OleDbDataReader TempReader = TempSelectComm.ExecuteReader();
            if (TempReader.Read())
            {
                foreach (string vKey in new string[] { "UserId", "CoNo", "CoName", "MoneyName", "UserLevel", "UserLevelPl",
                    "UserTmXynd", "UserTmXyndyy", "PercentNumA", "PercentNumB", "PercentNumC", "PercentNumD" })
                {
                    Session[vKey] = TempReader[vKey].ToString();
                }
                Session["ClientIP"] = Request.UserHostAddress;
                // Builds a column-list fragment that selects TmTypePl followed by the member's
                // level suffix, aliased back to TmTypePl.
                Session["D3UserLevelPl"] = "TmTypeStop, TmTypePl" + Session["UserLevelPl"] + " AS TmTypePl";
                // Passing false lets the handler run on instead of ending the response, so the
                // reader and connection below are still closed.
                Response.Redirect("mem_data.aspx?GameType=TM", false);
            }
            else
            {
                Response.Write("<script>alert('帐号或密码错误！')</script>");
            }
            TempReader.Close();
            myConnection.Close();
        }
        catch (Exception x)
        {
            Response.Write("<script>alert('错误信息！ " + x.Message.Replace("'", " ").Replace("\r\n", " ") + "')</script>");
        }
    }
    #endregion
}
