/*
 * Shows a product's details and adds it to the visitor's cart. On first load it reads the image
 * size settings, and with an integer pid it fills the display fields and an option list of specs
 * or the base price, then adds one to the click count. ImageButton1_Click gives the visitor a
 * tempno cookie from a database counter if one is missing. It then works out the price and points
 * for the posted product and spec, and either adds one to a matching cart row or inserts a new
 * row, before redirecting to account.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_products_details02 : System.Web.UI.Page
{
    public string proname = "";
    public string proimg = "";
    public string clicks = "0";
    /// <summary>
    /// h3 and h4 hold shopwidth1 and shopheight1 from the first DB_Shopconfig row, and stay "0"
    /// when there is none.
    /// </summary>
    public string h3 = "0";
    public string h4 = "0";
    public string price = "";
    /// <summary>
    /// opt becomes "1" when the product has spec rows. The click handler treats a posted optype of
    /// "1" as meaning that the price field holds a speid.
    /// </summary>
    public string opt = "0";
    public string pproscore = "0";
    public string typename = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string strimg = "Select top 1 shopwidth1,shopheight1 From DB_Shopconfig";
            DataTable dtimg = access.GreatDs(strimg).Tables[0];
            if (dtimg.Rows.Count > 0)
            {
                h3 = dtimg.Rows[0]["shopwidth1"].ToString();
                h4 = dtimg.Rows[0]["shopheight1"].ToString();
            }
            int pid;
            if (Request.QueryString["pid"] != null && int.TryParse(Request.QueryString["pid"], out pid))
            {
                Bind();
                //浏览次数
                access.DoSql("update DB_Shoppro set clicks=clicks+1 where proid=" + pid + "");
            }
        }
    }
    private void Bind()
    {
        //取得产品基本信息
        string str = "select proid,typeid,proname,propic1,propic2,clicks,proscore1,proprice1 from DB_Shoppro where proid=" + Request.QueryString["pid"] + "";
        DataTable dt = access.GreatDs(str).Tables[0];
        if (dt.Rows.Count > 0)
        {
            string str1 = "select classname from DB_Productclass where classid=" + dt.Rows[0]["typeid"].ToString() + "";
            DataTable dt1 = access.GreatDs(str1).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                typename = "" + dt1.Rows[0]["classname"].ToString() + "";
            }

            str = "select speid,spename,speprice from DB_Spe where proid=" + dt.Rows[0]["proid"].ToString() + "";
            dt1 = access.GreatDs(str).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                opt = "1";
                foreach (DataRow dr in dt1.Rows)
                {
                    // With specs, each option's value is the speid and its text shows the spec
                    // name and price.
                    price += "<option value='" + dr["speid"] + "'>" + dr["spename"] + "：" + dr["speprice"] + " 元</option>";
                }
            }
            else
            {
                // Without specs there is a single option whose value is the product price itself.
                price += "<option value='" + dt.Rows[0]["proprice1"] + "'>" + dt.Rows[0]["proprice1"] + " 元</option>";
            }
            pproscore = dt.Rows[0]["proscore1"].ToString();
            proname = dt.Rows[0]["proname"].ToString();
            proimg = "../../uploadfile/product/" + dt.Rows[0]["propic1"].ToString();
            clicks = dt.Rows[0]["clicks"].ToString();           
        }
    }
    /// <summary>
    /// Normalises posted or cookie text to a number for SQL, using the invariant culture:
    /// "1,234.50" becomes "1234.50". Null, empty or non-numeric text returns "0".
    /// </summary>
    private static string ToNumber(string value)
    {
        decimal number;
        if (decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        return "0";
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string sttemp;
        //判断购物cookie值，给这台游客的计算机打上cookie印记
        if(re.ReadCookie("tempno") == null || re.ReadCookie("tempno") == "")
        {
            sttemp = "update DB_Temp set tempid=tempid+1 returning tempid";
            DataTable dttemp = access.GreatDs(sttemp).Tables[0];
            re.WriteCookie("tempno", dttemp.Rows[0][0].ToString(), 360);
        }
        string str;
        string price = "0";
        string spename = "";
        string speid = "0";
        // A missing or non-numeric pid becomes 0. The product lookup then finds nothing, so price
        // and score stay "0".
        string pid = ToNumber(Request.Form["pid"]);
        DataTable dtpro = access.GreatDs("select proprice1,proscore1 from DB_Shoppro where proid=" + pid + "").Tables[0];
        string score = dtpro.Rows.Count > 0 ? dtpro.Rows[0]["proscore1"].ToString() : "0";
        // A missing optype field throws here, because ToString is called on null.
        if (Request.Form["optype"].ToString() == "1")
        {
            // The spec must belong to the same product, so a speid from another product is not
            // matched and the base price is used.
            str = "select * from DB_Spe where speid=" + ToNumber(Request.Form["price"]) + " and proid=" + pid + "";
            DataTable dtspe = access.GreatDs(str).Tables[0];
            if (dtspe.Rows.Count > 0)
            {
                speid = dtspe.Rows[0]["speid"].ToString();
                price = dtspe.Rows[0]["speprice"].ToString();
                spename = dtspe.Rows[0]["spename"].ToString();
            }
        }
        // speid still "0" means no spec matched, so the product's base price is used.
        if (speid == "0" && dtpro.Rows.Count > 0)
        {
            price = dtpro.Rows[0]["proprice1"].ToString();
        }
        //判断数据库是否有相同产品在购物车中
        sttemp = "select top 1 carid,pronum,price,score from DB_Car where productid="+pid+" and spe="+speid+" and temp="+ToNumber(re.ReadCookie("tempno"))+" and flag=false";
        DataTable dtcar = access.GreatDs(sttemp).Tables[0];
        if (dtcar.Rows.Count > 0)
        {
            // Totals are recalculated from the stored unit price and points: pronum 2 and price 30
            // give sumprice 3*30 = 90. Convert.ToInt32 rounds a stored value that has a fraction.
            str = "update DB_Car set pronum=pronum+1,sumprice=" + Convert.ToString((Convert.ToInt32(dtcar.Rows[0]["pronum"]) + 1) * Convert.ToInt32(dtcar.Rows[0]["price"])) + ",sumscore=" + Convert.ToString((Convert.ToInt32(dtcar.Rows[0]["pronum"]) + 1) * Convert.ToInt32(dtcar.Rows[0]["score"])) + " where carid=" + dtcar.Rows[0]["carid"].ToString() + "";
        }
        else
        {
            // A new row starts with pronum 1 and memberid 0, so its totals equal the unit price
            // and points. speid fills both types and spe, and the spec name is stored in contents
            // with its quotes doubled.
            str = "insert into DB_Car (productid,memberid,pronum,state,flag,price,contents,types,temp,sumprice,spe,score,sumscore) values " +
            "(" + pid + ",0,1,false,false," + price + ",'" + spename.Replace("'", "''") + "'," + speid + "," + ToNumber(re.ReadCookie("tempno")) + "," +
            "" + price + "," + speid + "," + score + "," + score + ")";
        }           
        access.DoSql(str);
        Response.Write("<script language='javascript'>window.location.href='account.aspx';</script>");
        Response.End();
    }
}
