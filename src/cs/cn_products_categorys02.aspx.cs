/*
 * Lists the products of one class. On first load with an integer tid, it sets classname and
 * appends each visible, shown product in that class to peimsg as an image link, a name link and a
 * price. It shows a fixed message when the class has no such products.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_products_categorys02 : System.Web.UI.Page
{
    public string classname = "";
    public string peimsg = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        int tid;
        // tid is parsed only to check it. Bind reads the raw query string again, which TryParse
        // has already accepted.
        if (!IsPostBack && Request.QueryString["tid"] != null && int.TryParse(Request.QueryString["tid"], out tid))
        {
            Bind();
        }
    }
    private void Bind()
    {
        string str;
        str = "select classname from DB_Productclass where classid=" + Request.QueryString["tid"] + " ";
        DataTable dt = access.GreatDs(str).Tables[0];
        if (dt.Rows.Count > 0)
        {
            // classname stays empty when no class row matches tid, but the product list below is
            // still built.
            classname = dt.Rows[0][0].ToString();
        }
        // Unlike the category menu, this query does not filter on protype, so products of any type
        // in the class are listed.
        str = "select proid,proname,propic2,proprice1 from DB_Shoppro where typeid=" + Request.QueryString["tid"] + " and visible=true and proisshow=true order by proorder";
        dt = access.GreatDs(str).Tables[0];
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                peimsg += "<ul>";
                peimsg += "<li><a href='products_details02.aspx?pid=" + dr["proid"].ToString() + "'><img src='../uploadfile/product/" + dr["propic2"].ToString() + "' border='0' /></a></li>";
                peimsg += "<li><a href='products_details02.aspx?pid=" + dr["proid"].ToString() + "'>" + dr["proname"].ToString() + "</a></li>";
                peimsg += "<p>￥" + dr["proprice1"].ToString() + "</p>";
                peimsg += "</ul>";
            }
        }
        else
        {
            peimsg += "暂无该产品配件!";
        }        
    }
}
