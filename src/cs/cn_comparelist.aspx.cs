/*
 * Lists the products that can be compared with the product given by v1. It looks up that product's
 * brand and then renders each visible, shown product of the same brand (protype 0, languages 1) as
 * an HTML row in proinfo. Clicking a row's radio button goes to comparelist02.aspx with v1 and the
 * chosen proid as v2.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_comparelist : System.Web.UI.Page
{
    public string v1 = "0";
    public string proinfo = "";
    public string pinpai = "0";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int id;
            // v1 changes only when the query value parses as an int, so the queries below always
            // get an integer and fall back to 0.
            if (Request.QueryString["v1"] != null && int.TryParse(Request.QueryString["v1"], out id))
            {
                v1 = id.ToString();
            }
            Bind();
        }
    }      
    private void Bind()
    {
        string str = "select propinpai,typeid from DB_Shoppro where proid=" + v1 + "";
        DataTable dt = access.GreatDs(str).Tables[0];
        // If no product matches v1, pinpai stays "0" and the next query lists the products whose
        // brand is 0.
        if (dt.Rows.Count > 0)
        {
            pinpai = dt.Rows[0][0].ToString();
        }
        str = "select proid,proprice1,propic2,proname from DB_Shoppro where propinpai=" + pinpai + " and protype=0 and visible=true and proisshow=true and languages=1 order by proorder ";
        dt = access.GreatDs(str).Tables[0];
        if (dt.Rows.Count > 0)
        {
            // Each product adds a data row and a separator row. The product in v1 appears in its
            // own list whenever it passes the same filters.
            foreach (DataRow dr in dt.Rows)
            {
                proinfo += "<tr>";
                // Navigation happens through onclick with the two ids; the radio's value attribute
                // is the same for every row.
                proinfo += "<td width='50' height='100' align='center'><input type='radio' name='GRP1' value='1703' onclick=window.location='comparelist02.aspx?v1=" + v1 + "&v2=" + dr["proid"].ToString() + "' /></td>";
                proinfo += "<td width='120' height='100' align='center'><img src='../uploadfile/product/" + dr["propic2"].ToString() + "' border='0' /></td>";
                proinfo += "<td width='150' align='center'>" + dr["proname"].ToString() + "</td>";
                proinfo += "<td class='article_content'>" + dr["proprice1"].ToString() + "</td>";
                proinfo += "</tr>";
                proinfo += "<tr>";
                proinfo += "<td height='1' colspan='4' background='images/line_vbg1.gif'><img src='images/pro/line_vbg1.gif' width='3' height='3' /></td>";
                proinfo += "</tr>";
            }
        }       
    }
}
