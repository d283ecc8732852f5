/// <summary>
/// Sets a new password through a link carrying memberid and videcode. Page_Load redirects when both
/// values are absent. On the first GET, Bind checks that one member row matches both values with a
/// non-empty videcode and stores that member in session. The button handler repeats the check, then
/// writes the hashed password and clears videcode, so the same link matches no row afterwards.
/// </summary>
public class cn_forget2 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected head head_1;
    protected cn_category category_1;
    protected cn_leftimg leftimg_1;
    protected cn_left_hotpro left_hotpro_1;
    protected System.Web.UI.HtmlControls.HtmlInputPassword password1;
    protected System.Web.UI.HtmlControls.HtmlInputPassword password2;
    protected System.Web.UI.WebControls.ImageButton ImageButton1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected cn_bottom bottom_1;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Only a request with neither value is redirected here; with just one present, Bind's
        // query finds no row and redirects instead.
        if (Request.QueryString["memberid"] == null && Request.QueryString["videcode"] == null)
        {
            Response.Redirect("index.aspx");
            Response.End();
        }
        if (!IsPostBack)
        {
            Bind();
        }
    }

    private void Bind()
    {
        // videcode<>'' stops a member whose code was already cleared from matching an empty or
        // missing query value.
        string sql = "select * from DB_Member where memberid=" + SqlNumber(Request.QueryString["memberid"])
            + " and videcode='" + SqlText(Request.QueryString["videcode"]) + "' and videcode<>''";
        System.Data.DataTable members = access.GreatDs(sql).Tables[0];
        if (members.Rows.Count > 0)
        {
            // These are the session keys cn_userinfo checks, so the member counts as signed in
            // from here on.
            Session["memberid"] = members.Rows[0]["memberid"].ToString();
            Session["username"] = members.Rows[0]["memberlogin"].ToString();
            return;
        }
        Response.Redirect("index.aspx");
        Response.End();
    }

    protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        string sql = "select * from DB_Member where memberid=" + SqlNumber(Request.QueryString["memberid"])
            + " and videcode='" + SqlText(Request.QueryString["videcode"]) + "' and videcode<>''";
        System.Data.DataTable members = access.GreatDs(sql).Tables[0];
        if (members.Rows.Count > 0)
        {
            // The password goes through re.replace before MD5 hashing, the same steps the login
            // query in cn_userinfo uses, so the hashes compare equal.
            string update = "update DB_Member set memberpwd='"
                + System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(re.replace(password1.Value), "MD5")
                + "',videcode='' where memberid=" + SqlNumber(Request.QueryString["memberid"]);
            // Clearing videcode in this same update makes the link single-use.
            access.DoSql(update);
            Response.Write("<script language='javascript'>alert('密码修改成功！');window.location.href='account.aspx';</script>");
            Response.End();
        }
    }

    /// <summary>
    /// Text that does not parse as an int, including null, becomes "0"; for example "12a" gives "0"
    /// and "12" gives "12".
    /// </summary>
    private static string SqlNumber(string value)
    {
        int number;
        return int.TryParse(value, out number) ? number.ToString() : "0";
    }

    private static string SqlText(string value)
    {
        // Doubling single quotes keeps the value inside one SQL literal, e.g. O'Neil becomes
        // O''Neil; null becomes empty.
        return value == null ? "" : value.Replace("'", "''");
    }
}
