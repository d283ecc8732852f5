/// <summary>
/// Starts password recovery for a posted login name. A match in DB_Member passes its member id to
/// login.getpass with a four-character value from fun.GetGuidRandom. No match shows an alert and
/// sends the browser back one page.
/// </summary>
public class cn_forget : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected head head_1;
    protected cn_category category_1;
    protected cn_leftimg leftimg_1;
    protected cn_left_hotpro left_hotpro_1;
    protected System.Web.UI.WebControls.ImageButton ImageButton1;
    protected System.Web.UI.HtmlControls.HtmlForm forma;
    protected cn_bottom bottom_1;

    protected void Page_Load(object sender, System.EventArgs e) {}

    protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        string sql = "SELECT memberid FROM DB_Member where memberlogin='" + re.replace(Request.Form["usernamea"]) + "'";
        System.Data.DataTable members = access.GreatDs(sql).Tables[0];
        // If several rows share the login name, only the first is used.
        if (members.Rows.Count > 0)
        {
            login.getpass("", members.Rows[0]["memberid"].ToString(), "1", fun.GetGuidRandom(4));
            return;
        }
        Response.Write("<script language='javascript'>alert('对不起，该用户名不存在,建议创建一个新账户！');window.history.go(-1);</script>");
        // Ends the response so the page does not render under the script.
        Response.End();
    }
}
