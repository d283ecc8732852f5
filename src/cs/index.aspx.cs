/*
 * Builds the home page's banner, latest-news and new-products content as public strings for the
 * markup to print, all in Bind on the first non-postback load.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class index : System.Web.UI.Page
{
    public string imgUrl = "";
    public string imgLink = "";
    public string imgtext="";
    public string imgAlt = "";
    public string peipro = "";
    public string newsmsg = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            Bind();
        }
    }

    private void Bind()
    {
        // The banner set is chosen by the modelid that fun.banner returns for an empty argument.
        string sql = "select * from DB_Flash where modelid=" + fun.banner("") + " order by flashid asc";
        DataTable dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            // Each banner column becomes a pipe-separated list with no trailing pipe: three rows
            // give "a|b|c". imgtext gets only the separators, so it still has one empty entry per
            // image.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i < dt.Rows.Count - 1)
                {
                    imgLink += "../uploadfile/" + dt.Rows[i]["flashpic"].ToString().Replace("\\", "/") + "|";
                    imgtext += "|";
                    imgUrl += "" + dt.Rows[i]["flashurl"].ToString() + "|";
                }
                else if (i == dt.Rows.Count - 1)
                {
                    imgLink += "../uploadfile/" + dt.Rows[i]["flashpic"].ToString().Replace("\\", "/") + "";
                    imgtext += "";
                    imgUrl += "" + dt.Rows[i]["flashurl"].ToString() + "";
                }

            }
        }
        // Takes at most six visible news items marked new, ordered by newsorder then newest first;
        // each title is passed through fun.Left with 28 and always followed by "..", even when
        // shorter.
        sql = "select top 6 newsid,newsname,typeid from DB_News where typeid in(" + re.returnnewstype("2", "2","1") + ") and visible=true and isnew=true order by newsorder,updatetime desc";
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow row in dt.Rows)
            {
                newsmsg += "<li><a href='news_01.aspx?tid=" + row["typeid"].ToString() + "&nid=" + row["newsid"].ToString() + "'>" + fun.Left(row["newsname"].ToString(), 28) + "..</a></li>";
            }
        }

        // Lists every visible, shown product of type 1 flagged proisnew1, in proorder. Each
        // becomes its own ul block linking to products_details02.aspx, with the price after a yuan
        // sign.
        sql = "select proid,proname,proprice1,propic2 from DB_Shoppro where visible=true and proisshow=true and protype=1 and proisnew1=true order by proorder";
        dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {

            foreach (DataRow row in dt.Rows)
            {
                peipro += "<ul>";
                peipro += "<li><a href='products_details02.aspx?pid=" + row["proid"].ToString() + "'><img src='../uploadfile/product/" + row["propic2"].ToString() + "' border='0' /></a></li>";
                peipro += "<li><a href='products_details02.aspx?pid=" + row["proid"].ToString() + "'>" + row["proname"].ToString() + "</a></li>";
                peipro += "<p>￥" + row["proprice1"].ToString() + "</p>";
                peipro += "</ul>";
            }

          
        }
    }
}
