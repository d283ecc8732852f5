/*
 * Lets a logged-in member edit their profile. On first load the fields are filled from the
 * member's DB_Member row. Visitors without a memberid in session are sent to index.aspx by script
 * before anything else runs. Button1_Click checks the session again, resolves the login name and
 * an optional password change, then writes all profile columns in a single UPDATE and reloads
 * modify.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_modify : System.Web.UI.Page
{
    public string username = "";
    public string oldpas = "";
    public string cname = "";
    public string sex = "";
    public string phone = "";
    public string tel = "";
    public string post = "";
    public string address = "";
    public string email = "";
    public string qq = "";
    public string msn = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //加载用户信息
            if (Session["memberid"] != null)
            {
                Bind();
            }
            else
            {
                Response.Write("<script language=javascript>window.location.href='index.aspx';</script>");
                // Response.End stops the request here, so Bind never runs for anonymous visitors.
                Response.End();
            }
        }
    }
    private void Bind()
    {
        // memberid comes from the session. Only the first matching row is read, and all fields
        // stay empty if none matches.
        string str = "select memberlogin,memberpwd,membername,sex,tel1,phone,email,msn,qq,address,post from DB_Member where memberid=" + Session["memberid"] + "";
        DataTable dt = access.GreatDs(str).Tables[0];
        if (dt.Rows.Count > 0)
        {
            username = dt.Rows[0]["memberlogin"].ToString();
            cname = dt.Rows[0]["membername"].ToString();
            sex = dt.Rows[0]["sex"].ToString();
            phone = dt.Rows[0]["phone"].ToString();
            tel = dt.Rows[0]["tel1"].ToString();
            post = dt.Rows[0]["post"].ToString();
            address = dt.Rows[0]["address"].ToString();
            msn = dt.Rows[0]["msn"].ToString();
            qq = dt.Rows[0]["qq"].ToString();
            email = dt.Rows[0]["email"].ToString();
        }
    }
    /// <summary>
    /// Doubles single quotes so a value fits inside a quoted SQL literal; for example, O'Neil
    /// becomes O''Neil. Null becomes an empty string, so form fields that are missing are stored as
    /// empty.
    /// </summary>
    private static string Quote(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["memberid"] == null)
        {
            Response.Write("<script language=javascript>window.location.href='index.aspx';</script>");
            Response.End();
        }
        // name starts as the current session login, so memberlogin is rewritten unchanged unless a
        // new name passes the duplicate check.
        string name = Session["username"].ToString();
        string str;
        string newpas = "";
        // The change test compares the posted username field with the session login, while the
        // duplicate check and the new name use the posted uname field.
        if (Request.Form["username"] != Session["username"].ToString())
        {
            // Excluding the member's own memberid means keeping one's own login does not count as
            // taken.
            str = "select memberid from DB_Member where memberlogin='" + Quote(Request.Form["uname"]) + "' and memberid<>" + Session["memberid"] + "";
            DataTable dtr = access.GreatDs(str).Tables[0];
            if (dtr.Rows.Count > 0)
            {
                Response.Write("<script language=javascript>alert('用户名已存在');window.history.go(-1);</script>");
                Response.End();
            }
            else
            {
                name = Request.Form["uname"];
            }
        }
        // A missing oldpas field (null) also enters this branch, because null is not equal to an
        // empty string.
        if (Request.Form["oldpas"] != "")
        {
            // The posted old password is hashed with MD5 and compared with the stored hash for
            // this member only.
            str = "select memberid from DB_Member where memberpwd='" + System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(re.replace(Request.Form["oldpas"]), "MD5") + "' and memberid=" + Session["memberid"] + "";
            DataTable dtr = access.GreatDs(str).Tables[0];
            if (dtr.Rows.Count > 0)
            {
                // The new password is hashed only after the old one matched; otherwise the alert
                // and Response.End stop the request before any update.
                newpas = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(re.replace(Request.Form["newpas"]), "MD5");
            }
            else
            {
                Response.Write("<script language=javascript>alert('原始密码输入有误');window.history.go(-1);</script>");
                Response.End();
            }
        }
        // When no new hash was produced, the second UPDATE leaves memberpwd out, so the stored
        // password stays as it is.
        if (newpas != "")
        {
            str = "update DB_Member set memberlogin='" + Quote(name) + "',memberpwd='" + newpas + "',membername='" + Quote(Request.Form["cname"]) + "',sex='" + Quote(Request.Form["sex"]) + "',tel1='" + Quote(Request.Form["tel"]) + "',phone='" + Quote(Request.Form["phone"]) + "',email='" + Quote(Request.Form["email"]) + "',msn='" + Quote(Request.Form["msn"]) + "',qq='" + Quote(Request.Form["qq"]) + "',address='" + Quote(Request.Form["address"]) + "',post='" + Quote(Request.Form["post"]) + "' where memberid=" + Session["memberid"] + "";
        }
        else
        {
            str = "update DB_Member set memberlogin='" + Quote(name) + "',membername='" + Quote(Request.Form["cname"]) + "',sex='" + Quote(Request.Form["sex"]) + "',tel1='" + Quote(Request.Form["tel"]) + "',phone='" + Quote(Request.Form["phone"]) + "',email='" + Quote(Request.Form["email"]) + "',msn='" + Quote(Request.Form["msn"]) + "',qq='" + Quote(Request.Form["qq"]) + "',address='" + Quote(Request.Form["address"]) + "',post='" + Quote(Request.Form["post"]) + "' where memberid=" + Session["memberid"] + "";
        }
        access.DoSql(str);
        Response.Write("<script language=javascript>alert('更新成功');window.location.href='modify.aspx';</script>");
        Response.End();
    }
}
