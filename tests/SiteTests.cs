/*
 * Runs end-to-end checks against the site on port 8080 through one HttpClient that does not follow
 * redirects, so a 302 Found marks a successful sign-in or a page sending the visitor away. Each
 * response body is kept in mPage, and a postback reuses that page's hidden fields, so it must
 * follow a GET of the same page. Some tests first change SystemDraw and P3Type rows through the
 * mysql client.
 */
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// Drives the started site as a browser does, over the rows of rows.sql.
public class SiteTests
{
    readonly HttpClient mClient = new(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new("http://127.0.0.1:8080/") };
    string mPage = "";

    /// <summary>
    /// Waits for the client to exit so the change is in place before the next request.
    /// </summary>
    static void Sql(string vSql) => Process.Start("mysql", ["ldsite", "-e", vSql]).WaitForExit();

    // A GET, or with fields a postback with the page's hidden fields (__VIEWSTATE, __EVENTVALIDATION).
    async Task<HttpStatusCode> Open(string vUrl, params string[] vFields)
    {
        // Only hidden inputs written in the order type, name, id, value are picked up.
        var vForm = Regex.Matches(mPage, "type=\"hidden\" name=\"(.*?)\" id=\".*?\" value=\"(.*?)\"")
            .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        // vFields alternates name and value and must have an even count; these pairs override
        // copied hidden fields.
        for (int i = 0; i < vFields.Length; i += 2) vForm[vFields[i]] = vFields[i + 1];
        var vResponse = vFields.Length == 0 ? await mClient.GetAsync(vUrl) : await mClient.PostAsync(vUrl, new FormUrlEncodedContent(vForm));
        mPage = await vResponse.Content.ReadAsStringAsync();
        return vResponse.StatusCode;
    }

    async Task<HttpStatusCode> Login(string vUserId, string vPassword)
    {
        await Open("Login.aspx");
        return await Open("Login.aspx", "TxtUserId", vUserId, "TxtPassword", vPassword, "CmdLogin", "登录");
    }

    [Fact]
    public async Task SignInGuardsThePages()
    {
        Assert.Equal(HttpStatusCode.Found, await Open("ld_Dxds.aspx?GameType=P3"));
        Assert.Contains("href=\"/Login.aspx\"", mPage);
        Assert.Equal(HttpStatusCode.OK, await Login("m1", "pw2"));
        Assert.Contains("alert('帐号或密码错误！')", mPage);
        Assert.Equal(HttpStatusCode.Found, await Open("mem_data.aspx?GameType=TM"));
        // A correct password answers 302, while the wrong one above gave 200 with an alert.
        Assert.Equal(HttpStatusCode.Found, await Login("m1", "pw1"));
        Assert.Equal(HttpStatusCode.OK, await Open("mem_data.aspx?GameType=TM"));
    }

    [Fact]
    public async Task MemberDataShowsTheMembersClassesOfTheGame()
    {
        await Login("m1", "pw1");
        await Open("mem_data.aspx?GameType=D3");
        Assert.Contains("value=\"m1\"", mPage);
        Assert.Contains("value=\"5000.00\"", mPage);
        var vCells = Regex.Matches(mPage, "#000000\">(.*?)<").Select(m => m.Groups[1].Value);
        // Cells come in page order, each of the two D3 classes as its name followed by four
        // figures.
        Assert.Equal("三星一 0.25 5.00 300.00 50.00 三星二 0.50 10.00 500.00 100.00", string.Join(" ", vCells));
    }

    [Fact]
    public async Task PasswordChangeTakesEffectAtSignIn()
    {
        await Login("m2", "pw2");
        await Open("mem_data.aspx?GameType=TM");
        await Open("mem_data.aspx?GameType=TM", "TxtPassword", "new2", "CmdOk", "修改密码");
        Assert.Contains("alert('密码修改完成！')", mPage);
        // After the change the old password gives 200 with the page again and the new one gives
        // 302.
        Assert.Equal(HttpStatusCode.OK, await Login("m2", "pw2"));
        Assert.Equal(HttpStatusCode.Found, await Login("m2", "new2"));
    }

    [Fact]
    public async Task OddsPageShowsTheOpenDrawAtTheMembersLevel()
    {
        Sql("UPDATE SystemDraw SET PlayStop = 0, Windate = '2099-01-01 20:30'; UPDATE P3Type SET TmTypeStop = 0");
        await Login("m1", "pw1");
        await Open("ld_Dxds.aspx?GameType=P3&classid=63");
        Assert.Contains(">2026001<", mPage);
        Assert.Contains(">2099-01-01 20:30:00<", mPage);
        Assert.Contains("id=\"Labeltmfszh\">9.25<", mPage);
        Assert.Contains("href=\"ld_Dxds.aspx?GameType=P3&amp;classid=20\"", mPage);

        Sql("UPDATE P3Type SET TmTypeStop = 1");
        await Open("ld_Dxds.aspx?GameType=P3&classid=63");
        Assert.Contains("class=\"Show_PlStop\">封<", mPage);

        await Open("ld_Dxds.aspx?GameType=P3&classid=20");
        Assert.DoesNotContain("Labeltmfszh", mPage);
        Assert.Contains("id=\"TableKK\"", mPage);
    }

    [Fact]
    public async Task OddsPageStopsWhenTheDrawIsStoppedOrPastInTheSiteTimeZone()
    {
        await Login("m1", "pw1");
        // The second case holds only if the site's zone puts its clock more than four hours past
        // UTC, so a draw four hours after UTC now already counts as past.
        foreach (var vDraw in new[] { "PlayStop = 1", "PlayStop = 0, Windate = UTC_TIMESTAMP() + INTERVAL 4 HOUR" })
        {
            Sql("UPDATE SystemDraw SET Windate = '2099-01-01', " + vDraw);
            await Open("ld_Dxds.aspx?GameType=P3&classid=63");
            Assert.Contains("Td_Table_Stop", mPage);
            Assert.DoesNotContain("TableKK", mPage);
        }
    }
}
