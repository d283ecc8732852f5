/*
 * Builds a two-level HTML menu in peimsg. Each visible child class of the fixed parent 268 gets a
 * div with its picture and a list. A class with visible subclasses links each subclass to
 * products_categorys02.aspx; a class without them links each of its visible protype 1 products to
 * products_details02.aspx. The menu takes one query per class, plus one more for each class
 * without subclasses.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_products_category02 : System.Web.UI.Page
{
    public string peimsg = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void Bind()
    {
        string str = "select classid,classpic from DB_Productclass where parentid=268 and visible=true order by classorder";
        string str1, str2;
        DataTable dt = access.GreatDs(str).Tables[0];
        if (dt.Rows.Count > 0)
        {
            DataTable dt1;
            DataTable dt2;
            // The div, picture and ul are written for every class, so a class with neither
            // subclasses nor products still shows with an empty list.
            foreach (DataRow dr in dt.Rows)
            {
                peimsg += "<div>";
                peimsg += "<h1><img src='../uploadfile/product/" + dr["classpic"].ToString() + "' /></h1>";
                peimsg += "<ul>";
                str1 = "select classid,classname from DB_Productclass where parentid=" + dr["classid"].ToString() + " and visible=true order by classorder";
                dt1 = access.GreatDs(str1).Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    foreach (DataRow dr1 in dt1.Rows)
                    {
                        peimsg += "<li><a href='products_categorys02.aspx?tid=" + dr1["classid"].ToString() + "'>" + dr1["classname"].ToString() + "</a></li>";
                    }
                }
                else
                {
                    str2 = "select proid,proname from DB_Shoppro where typeid=" + dr["classid"].ToString() + " and protype=1 and visible=true order by proorder";
                    dt2 = access.GreatDs(str2).Tables[0];
                    if (dt2.Rows.Count > 0)
                    {
                        foreach (DataRow dr1 in dt2.Rows)
                        {
                            peimsg += "<li><a href='products_details02.aspx?pid=" + dr1["proid"].ToString() + "'>" + dr1["proname"].ToString() + "</a></li>";
                        }
                    }
                }
                peimsg += "</ul>";
                peimsg += "</div>";
            }
        }
    }
}
