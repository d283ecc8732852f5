/// <summary>
/// Shows the signed-in member's profile or signs a member in, on the first GET only. With username
/// and memberid in session, Bind reads the member's DB_Member row and builds membermsg as HTML
/// table rows for the markup. Without a session, action=login checks posted luser and lpas against
/// DB_Member by login name and MD5 hash and hands a match to login.usercenter. Empty fields or a
/// failed match alert and return to index.aspx; a missing action returns there silently. A postback
/// does nothing.
/// </summary>
public class cn_userinfo : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected head head_1;
    protected cn_category category_1;
    protected cn_leftimg leftimg_1;
    protected cn_left_hotpro left_hotpro_1;
    protected cn_bottom bottom_1;

    public string membermsg = "";

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            // Both keys are needed; cn_forget2 sets the same pair after a valid reset link.
            if (Session["username"] != null && Session["memberid"] != null)
            {
                Bind();
                return;
            }
            // An action other than login falls through, and the page renders with an empty
            // membermsg.
            if (Request.QueryString["action"] != null)
            {
                if (Request.QueryString["action"] == "login")
                {
                    // Null and empty inputs are both rejected before any query runs.
                    if (Request.Form["luser"] != null && Request.Form["lpas"] != null && Request.Form["luser"] != "" && Request.Form["lpas"] != "")
                    {
                        // The password goes through re.replace and MD5, as at registration and
                        // reset, so the stored hash compares equal.
                        string sql = "select * from DB_Member where memberlogin='" + re.replace(Request.Form["luser"])
                            + "' and memberpwd='" + System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(re.replace(Request.Form["lpas"]), "MD5") + "'";
                        System.Data.DataTable members = access.GreatDs(sql).Tables[0];
                        if (members.Rows.Count > 0)
                        {
                            // The hash is recomputed with the same steps before it is passed on.
                            login.usercenter(re.replace(Request.Form["luser"]), System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(re.replace(Request.Form["lpas"]), "MD5"), "0");
                            return;
                        }
                        // An unknown name and a wrong password get the same message.
                        Response.Write("<script language=javascript>alert('用户名或密码输入有误!');window.location.href='index.aspx';</script>");
                        Response.End();
                        return;
                    }
                    Response.Write("<script language=javascript>alert('用户名和密码不能为空!');window.location.href='index.aspx';</script>");
                    Response.End();
                    return;
                }
            }
            else
            {
                Response.Write("<script language=javascript>window.location.href='index.aspx';</script>");
                Response.End();
            }
        }
    }

    private void Bind()
    {
        // The session memberid goes into the query as it is stored.
        string sql = "select * from DB_Member where memberid=" + Session["memberid"];
        System.Data.DataTable members = access.GreatDs(sql).Tables[0];
        if (members.Rows.Count > 0)
        {
            System.Data.DataRow row = members.Rows[0];
            // Each field is a two-cell row: the label is right-aligned, and the value follows a
            // full-width space.
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>登录用户名：</td>";
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["memberlogin"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>姓名：</td>";
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["membername"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>性别：</td>";
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["sex"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>手机：</td>";
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["phone"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>联系电话：</td>";
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["tel1"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>邮政编码：</td>";
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["post"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>联系地址：</td>";
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["address"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>QQ：</td>";
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["qq"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>MSN：</td>";
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["msn"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>E-MAIL：</td>";
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["email"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>级别：</td>";
            // rankid is shown as its stored number, not a rank name.
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["rankid"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>积分：</td>";
            // score1 is shown as the member's points.
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["score1"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>总购物额：</td>";
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["xinprice"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>总使用积分：</td>";
            // score2 is the running total of points used; cn_order raises it when an order spends
            // points.
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["score2"].ToString() + "</td></tr>";
            membermsg += "<tr><td width='25%' height='28' align='right' bgcolor='#FFFFFF'>总支付积分：</td>";
            // score3 is the spendable balance; cn_order caps the points an order may use at this
            // value and lowers it by that amount.
            membermsg += "<td align='left' bgcolor='#FFFFFF'> \u3000" + row["score3"].ToString() + "</td></tr>";
        }
    }
}
