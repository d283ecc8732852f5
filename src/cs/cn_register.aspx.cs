/// <summary>
/// Registers a member. The login name, password, email, name and phone must all be posted, and the
/// name and password must be non-empty after re.replace. A login name already in DB_Member is
/// rejected with an alert. Otherwise the member is inserted with the MD5 hash of the password, and
/// the same name and hash go to login.usercenter.
/// </summary>
public class cn_register : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected head head_1;
    protected cn_category category_1;
    protected cn_leftimg leftimg_1;
    protected cn_left_hotpro left_hotpro_1;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.HtmlControls.HtmlForm frm;
    protected cn_bottom bottom_1;

    protected void Page_Load(object sender, System.EventArgs e) {}

    protected void Button1_Click(object sender, System.EventArgs e)
    {
        // sex is not required here; re.replace receives whatever value was posted.
        if (Request.Form["usernamea"] != null && Request.Form["pas"] != null && Request.Form["email"] != null && Request.Form["cname"] != null && Request.Form["tel"] != null && re.replace(Request.Form["usernamea"]) != "" && re.replace(Request.Form["pas"]) != "")
        {
            string sql = "select * from DB_Member where memberlogin='" + re.replace(Request.Form["usernamea"]) + "'";
            System.Data.DataTable members = access.GreatDs(sql).Tables[0];
            // Any existing row with this login name blocks registration, and the return skips the
            // insert.
            if (members.Rows.Count > 0)
            {
                Response.Write("<script language='javascript'>alert('对不起，该用户名已存在！');window.history.go(-1);</script>");
                Response.End();
                return;
            }
            // Every new member starts with state true and rankid 1.
            sql = "insert into DB_Member (memberlogin,memberpwd,email,membername,sex,tel1,updatetime,state,rankid) values ('"
                + re.replace(Request.Form["usernamea"]) + "','"
                + System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(re.replace(Request.Form["pas"]), "MD5") + "','"
                + re.replace(Request.Form["email"]) + "','"
                + re.replace(Request.Form["cname"]) + "','"
                + re.replace(Request.Form["sex"]) + "','"
                + re.replace(Request.Form["tel"]) + "','"
                + System.DateTime.Now + "',true,1)";
            access.DoSql(sql);
            // The hash is built with the same re.replace and MD5 steps as the login query in
            // cn_userinfo, so the new account can sign in there.
            login.usercenter(re.replace(Request.Form["usernamea"]), System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(re.replace(Request.Form["pas"]), "MD5"), "0");
            // When a required field is missing, nothing is written and the page renders as usual.
            Response.End();
        }
    }
}
