/*
 * Shows a message board and accepts new messages. On a first, non-postback load, Bind handles a
 * delete request from the query string, fills the message-type drop-down, and builds the public
 * msg string as table rows for the page markup to print. Button1_Click inserts a posted message.
 * Both the delete and the submit end the response after writing a script that alerts and reloads
 * messages.aspx, so nothing else renders in those requests.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_messages : System.Web.UI.Page
{
    public string msg = "";
    /// <summary>
    /// Bind runs only on the first GET, so a postback from Button1_Click leaves msg empty; that
    /// handler ends the response before rendering anyway.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void Bind()
    {
        int msgid;
        // A delete needs a signed-in member and an integer msgid, and the memberid condition
        // limits it to that member's own rows; Response.End stops the rest of Bind.
        if (Request.QueryString["action"] == "del" && Session["memberid"] != null && int.TryParse(Request.QueryString["msgid"], out msgid))
        {
            access.DoSql("delete from DB_Msg where msgid=" + msgid + " and memberid=" + Session["memberid"] + "");
            Response.Write("<script language='javascript'>alert('删除成功!');window.location.href='messages.aspx';</script>");
            Response.End();
        }
        string sql = "select * from DB_Msgtype";
        DataTable dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow row in dt.Rows)
            {
                msg_type.Items.Add(new ListItem(row["msgtype"].ToString(), row["msgtypeid"].ToString()));
            }
            msg_type.Items[0].Selected = true;
        }
        // Members see only their own messages, newest first; visitors without a session member see
        // every message.
        if (Session["memberid"]!=null)
        {
            sql = "select * from DB_Msg where memberid=" + Session["memberid"] + " order by updatetime desc";
        }
        else
        {
            sql = "select * from DB_Msg order by updatetime desc";
        
        }
        dt = access.GreatDs(sql).Tables[0];

        if (dt.Rows.Count > 0)
        {
            foreach (DataRow row in dt.Rows)
            {
                msg += "<tr>";
                msg += "<td width='91%' height='28' align='left' bgcolor='#FFF8E8'>";
                if (Session["memberid"] != null)
                {
                    msg += "<span class='del'><a href='messages.aspx?action=del&msgid=" + row["msgid"].ToString() + "'><img src='images/msg_delete.gif' />删除</a></span>";
                }
                // The type name costs one query per message; if no type row matches, no label is
                // shown.
                sql = "select msgtype from DB_Msgtype where msgtypeid=" + row["msgtypeid"].ToString() + "";
                DataTable dt1 = access.GreatDs(sql).Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    msg += "<span class='yell'><b>" + dt1.Rows[0][0].ToString() + ":</b>";
                }
                msg += "</span>" + row["title"].ToString() + "&nbsp; " + row["updatetime"].ToString() + "<div>" + row["content"].ToString() + "</div></td>";
                msg += "</tr>";
                msg += "<tr>";
                msg += "<td height='28' align='left'><strong>回复</strong>：" + row["replay"].ToString() + "</td>";
                msg += "</tr>";
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        
            // Visitors without a member session are stored with memberid 0.
            string memberid = "0";
            if (Session["memberid"]!=null)
            {
                memberid = Session["memberid"].ToString();
            }
            string sqlm = "insert into DB_Msg (msgtypeid,memberid,title,content,updatetime) values (" + msg_type.SelectedValue + "," + memberid + ",'" + re.replace(Request.Form["title"]) + "','" + re.replace(Request.Form["content"]) + "','" + System.DateTime.Now + "')";
            access.DoSql(sqlm);
            Response.Write("<script language='javascript'>alert('提交成功!');window.location.href='messages.aspx';</script>");
            Response.End();
       
    }
}
