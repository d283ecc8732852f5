/*
 * Builds an img tag and caption for one picture, chosen by query string: a numeric picid reads the
 * DB_Shoppic row, otherwise a numeric pid reads the product's propic1 from DB_Shoppro. The results
 * go into the public proname, pic and content strings, which stay empty when neither id parses or
 * no row matches.
 */
using System;
using System.Data;

// pic.aspx?pid=: the product's large picture; pic1.aspx?pid=&picid=: one of its DB_Shoppic pictures
public partial class cn_pic : System.Web.UI.Page
{
    public string proname = "";
    public string pic = "";
    public string content = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        int id;
        if (int.TryParse(Request.QueryString["picid"], out id))
        {
            DataTable dt = access.GreatDs("select picurl,content from DB_Shoppic where picid=" + id + "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                content = dt.Rows[0]["content"].ToString();
                // Backslashes in the stored path become forward slashes for the URL.
                pic = "<img src='../uploadfile/" + dt.Rows[0]["picurl"].ToString().Replace("\\", "/") + "' alt='" + content + "' border='0' />";
            }
        }
        else if (int.TryParse(Request.QueryString["pid"], out id))
        {
            DataTable dt = access.GreatDs("select proname,propic1 from DB_Shoppro where proid=" + id + "").Tables[0];
            if (dt.Rows.Count > 0)
            {
                proname = dt.Rows[0]["proname"].ToString();
                pic = "<img src='../uploadfile/product/" + dt.Rows[0]["propic1"].ToString() + "' alt='" + proname + "' border='0' />";
            }
        }
    }
}
