/*
 * Member sign-in and password reset. usercenter looks up the login and password in DB_Member and,
 * when a row matches, stores memberid and username in Session. getpass saves a code on the member
 * row and mails a forget2.aspx link that carries memberid and that code. Both methods end with a
 * redirect.
 */
using System;
using System.Data;
using System.Net.Mail;
using System.Text;
using System.Web;

//会员登录与找回密码
public class login
{
    public static void usercenter(string user, string password, string flag)
    {
        HttpContext context = HttpContext.Current;
        DataTable dt = access.GreatDs("select memberid,memberlogin from DB_Member where memberlogin='" + user + "' and memberpwd='" + password + "'").Tables[0];
        if (dt.Rows.Count > 0)
        {
            context.Session["memberid"] = dt.Rows[0]["memberid"].ToString();
            context.Session["username"] = dt.Rows[0]["memberlogin"].ToString();
        }
        // The redirect happens whether or not a row matched, so a failed sign-in simply leaves
        // Session unset.
        context.Response.Redirect("userinfo.aspx");
    }

    //保存验证码，把设置新密码的链接发到会员邮箱
    public static void getpass(string path, string memberid, string lang, string code)
    {
        HttpContext context = HttpContext.Current;
        access.DoSql("update DB_Member set videcode='" + code + "' where memberid=" + memberid + "");
        DataTable dt = access.GreatDs("select memberlogin,email from DB_Member where memberid=" + memberid + "").Tables[0];
        // The link is resolved against the current request URL, so forget2.aspx is looked for
        // beside the requesting page.
        string link = new Uri(context.Request.Url, "forget2.aspx?memberid=" + memberid + "&videcode=" + code).ToString();
        MailMessage mail = new MailMessage();
        // If no member row exists, Rows[0] throws after the code has already been updated.
        mail.To.Add(dt.Rows[0]["email"].ToString());
        mail.Subject = "找回密码";
        mail.Body = dt.Rows[0]["memberlogin"].ToString() + "，您好！请打开以下链接设置新密码：\r\n" + link;
        mail.SubjectEncoding = Encoding.UTF8;
        mail.BodyEncoding = Encoding.UTF8;
        new SmtpClient().Send(mail);
        context.Response.Redirect("forget1.aspx");
    }
}
