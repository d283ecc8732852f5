/*
 * On first load, stores in typea the classid of the first visible child class under the fixed
 * parent 267, by classorder, for the markup to use. typea stays "0" when that parent has no
 * visible children.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_pricelist : System.Web.UI.Page
{
    public string typea = "0";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string str = "select classid,classname from DB_Productclass where parentid=267 and visible=true order by parentid,classorder asc";
            DataTable dt = access.GreatDs(str).Tables[0];
            if (dt.Rows.Count > 0)
            {
                typea = dt.Rows[0]["classid"].ToString();
            }
        }        
    }
}
