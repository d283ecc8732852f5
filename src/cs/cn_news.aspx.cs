/*
 * Shows the news list for a news class. Page_Load, on first request with an integer tid, takes the
 * class name and its text from DB_Newsclass. PageChanged sets the list's page index, then queries
 * the visible news whose typeid is in the id list that re.returnnewstype builds, and binds the
 * list. When no news is found but the class has text, Label1 shows that text instead of the list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
    
public partial class cn_news : System.Web.UI.Page
{
    /// <summary>
    /// Used as the heading when there is no valid tid or no class row matches it.
    /// </summary>
    public string classname = "新闻中心";
    public string contents = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        int tid;
        if (!IsPostBack && Request.QueryString["tid"] != null && int.TryParse(Request.QueryString["tid"], out tid))
        {
            string strClassInfo = "select classname,classcontent from DB_Newsclass where classid=" + tid + "";
            DataTable dtClassInfo = access.GreatDs(strClassInfo).Tables[0];
            if (dtClassInfo.Rows.Count > 0)
            {
                classname = dtClassInfo.Rows[0][0].ToString();
                contents = dtClassInfo.Rows[0][1].ToString();
            }
        }
    }
    protected void PageChanged(object sender, DataGridPageChangedEventArgs e)
    {
        productsList.CurrentPageIndex = e.NewPageIndex;
        string str;
        string idlist;
        // Without a tid, class "2" is passed to re.returnnewstype in place of the query value.
        if (Request.QueryString["tid"] != null)
        {
            idlist = re.returnnewstype(Request.QueryString["tid"], Request.QueryString["tid"], "1");
            // The id list string goes straight inside IN(...), so it must be a comma-separated
            // list of ids. Results are sorted by newsorder, then newest first.
            str = "SELECT typeid,newsid,newsname,updatetime FROM DB_News where typeid in(" + idlist + ") and visible=true and languages=1 order by newsorder,updatetime desc";
        }
        else
        {
            idlist = re.returnnewstype("2", "2", "1");
            str = "SELECT typeid,newsid,newsname,updatetime FROM DB_News where typeid in(" + idlist + ") and visible=true and languages=1 order by newsorder,updatetime desc";
        }
        DataTable dt = access.GreatDs(str).Tables[0];
        // contents is filled only by Page_Load in the same request; on a postback it is empty
        // again, so this branch then always hides Label1.
        if (dt.Rows.Count == 0 && contents != "")
        {
            productsList.Visible = false;
            Label1.Text = contents;
        }
        else
        {
            Label1.Visible = false;
        }
        productsList.DataSource = dt.DefaultView;
        productsList.DataBind();
    }
}
