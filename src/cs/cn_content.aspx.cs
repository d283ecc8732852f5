/// <summary>
/// Builds a category page from the cid query value: it reads the category's name, lists that
/// category's children as links, and fills the body and heading text from fun.menuinfo for the
/// chosen child (cidd) or, without one, for the category itself. The public string fields are
/// filled only on the first GET, and the page markup reads them afterwards.
/// </summary>
public class cn_content : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected head head_1;
    protected cn_category category_1;
    protected cn_leftimg leftimg_1;
    protected cn_left_hotpro left_hotpro_1;
    protected cn_bottom bottom_1;

    public string classname = "";
    public string leftmenu = "";
    public string contents = "";
    public string classnames = "";

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // On a postback, or when cid is absent, Bind is skipped and every public field keeps its
        // empty default.
        if (!IsPostBack && Request.QueryString["cid"] != null)
        {
            Bind();
        }
    }

    private void Bind()
    {
        string sql = "select classname from DB_Class where classid=" + re.replace(Request.QueryString["cid"]);
        System.Data.DataTable classes = access.GreatDs(sql).Tables[0];
        if (classes.Rows.Count > 0)
        {
            classname = classes.Rows[0]["classname"].ToString();
        }
        string childSql = "select classid,classname,parentid from DB_Class where parentid=" + re.replace(Request.QueryString["cid"]);
        System.Data.DataTable children = access.GreatDs(childSql).Tables[0];
        if (children.Rows.Count > 0)
        {
            foreach (System.Data.DataRow row in children.Rows)
            {
                // Each link carries the parent id as cid and its own id as cidd, so following it
                // reloads the page with the same left menu and the child's content.
                leftmenu += "<li><a href=content.aspx?cid=" + row["parentid"].ToString()
                    + "&cidd=" + row["classid"].ToString()
                    + "  class='blue'>" + row["classname"].ToString() + "</a></li>";
            }
        }
        // A cidd value wins over cid for contents and classnames, and the return skips the cid
        // fallback below.
        if (Request.QueryString["cidd"] != null)
        {
            contents = fun.menuinfo("", Request.QueryString["cidd"], "2", "1");
            classnames = fun.menuinfo("", Request.QueryString["cidd"], "1", "1");
            return;
        }
        contents = fun.menuinfo("", Request.QueryString["cid"], "2", "1");
        classnames = fun.menuinfo("", Request.QueryString["cid"], "1", "1");
    }
}
