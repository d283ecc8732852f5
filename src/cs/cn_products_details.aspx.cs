/*
 * Shows one product and adds it to the visitor's cart. On a first load Page_Load reads the
 * enlarged-image size from the shop config. When pid is an integer, Bind then fills the public
 * strings the markup prints: name, category, a price drop-down, twelve feature icons, and a
 * thumbnail strip with its registerImage script. After that the product's click count is raised.
 * ImageButton1_Click handles the add-to-cart post: it makes sure a tempno cookie exists, works out
 * the unit price from the chosen spec or the product, and either increments a matching open cart
 * line or inserts a new one before sending the browser to account.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_products_details : System.Web.UI.Page
{
    public string proname = "";
    public string proimg = "";
   
    public string propinpai = "";
    public string prokey = "";
    public string promark = "";
    public string procontenten = "";
    public string clicks = "0";
    public string pic = "";
    public string imgs = "";
    public string images = "";
    /// <summary>
    /// h3 and h4 hold the width and height used for the enlarged images in the registerImage calls;
    /// they stay "0" if DB_Shopconfig has no row.
    /// </summary>
    public string h3 = "0";
    public string h4 = "0";
    public string typename = "";
    public string para_01 = "";
    public string para_02 = "";
    public string para_03 = "";
    public string para_04 = "";
    public string para_05 = "";
    public string para_06 = "";
    public string para_07 = "";
    public string price = "";
    /// <summary>
    /// opt becomes "1" when the product has spec rows, in which case the price options carry spec
    /// ids rather than prices.
    /// </summary>
    public string opt = "0";
    public string pproscore = "0";
    public string para_img1 = "";
    public string para_img2 = "";
    public string para_img3 = "";
    public string para_img4 = "";
    public string para_img5 = "";
    public string para_img6 = "";
    public string para_img7 = "";
    public string para_img8 = "";
    public string para_img9 = "";
    public string para_img10 = "";
    public string para_img11 = "";
    public string para_img12 = "";
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            string sql = "Select top 1 shopwidth1,shopheight1 From DB_Shopconfig";
            DataTable dt = access.GreatDs(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                h3 = dt.Rows[0]["shopwidth1"].ToString();
                h4 = dt.Rows[0]["shopheight1"].ToString();
            }
            int pid;
            // The click count is raised after Bind has read it, so the figure shown excludes the
            // current view: a product stored with 41 clicks shows 41 and is saved as 42.
            if (Request.QueryString["pid"]!=null && int.TryParse(Request.QueryString["pid"], out pid))
            {
                Bind();
                access.DoSql("update DB_Shoppro set clicks=clicks+1 where proid=" + Request.QueryString["pid"] + "");
            }
        }
    }

    private void Bind()
    {
        string sql = "select proid,typeid,proname,procode,propinpai,procontent,prokey,promark,proprice4,proprice1,promark,propic1,proscore1,propic2,clicks,procontenten,parameter_3,parameter_4,parameter_5,parameter_6,parameter_7,para_3,para_03,para_6,para_06,para_2,para_02,para_4,para_04,para_1,para_01,para_9,para_09,para_5,para_05 from DB_Shoppro where proid=" + Request.QueryString["pid"] + "";
        DataTable dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            proname = dt.Rows[0]["proname"].ToString();            
            promark = dt.Rows[0]["promark"].ToString();
            prokey = dt.Rows[0]["prokey"].ToString();            
            procontenten = dt.Rows[0]["procontenten"].ToString();
            pproscore = dt.Rows[0]["proscore1"].ToString();
            sql = "select classname from DB_Productclass where classid=" + dt.Rows[0]["typeid"].ToString() + "";
            DataTable dt1 = access.GreatDs(sql).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                typename = dt1.Rows[0]["classname"].ToString();
            }
            sql = "select speid,spename,speprice from DB_Spe where proid=" + dt.Rows[0]["proid"].ToString() + "";
            dt1 = access.GreatDs(sql).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                // With specs, each option value is the speid, which ImageButton1_Click looks up
                // again when optype is 1; without specs the value is the price itself, proprice4
                // when an isxao query key is present and proprice1 otherwise.
                opt = "1";
                foreach (DataRow row in dt1.Rows)
                {
                    price += "<option value='" + row["speid"] + "'>" + row["spename"] + "：" + row["speprice"] + " 元</option>";
                }
            }
            else if (Request.QueryString["isxao"]!=null)
            {
                price += "<option value='" + dt.Rows[0]["proprice4"] + "'>" + dt.Rows[0]["proprice4"] + " 元</option>";
            }
            else
            {
                price += "<option value='" + dt.Rows[0]["proprice1"] + "'>" + dt.Rows[0]["proprice1"] + " 元</option>";
            }

            images="../../uploadfile/product/" + dt.Rows[0]["propic1"].ToString();
            proimg = "../../uploadfile/product/" + dt.Rows[0]["propic1"].ToString();
            clicks=dt.Rows[0]["clicks"].ToString();
            // parameter_3 to parameter_7 hold DB_Shuxinvalue ids; the matching name becomes the
            // icon's alt text, and the icon string stays empty when no row matches.
            sql = "select shuxinname from DB_Shuxinvalue where shuxinvalueid=" + dt.Rows[0]["parameter_4"].ToString() + "";
            dt1 = access.GreatDs(sql).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                para_img1 = "<img src='images/pro_view_1.gif' alt='" + dt1.Rows[0][0].ToString() + "'  />";
            }
            sql = "select shuxinname from DB_Shuxinvalue where shuxinvalueid=" + dt.Rows[0]["parameter_5"].ToString() + "";
            dt1 = access.GreatDs(sql).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                para_img2 = "<img src='images/pro_view_2.gif' alt='" + dt1.Rows[0][0].ToString() + "'  />";
            }
            sql = "select shuxinname from DB_Shuxinvalue where shuxinvalueid=" + dt.Rows[0]["parameter_6"].ToString() + "";
            dt1 = access.GreatDs(sql).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                para_img3 = "<img src='images/pro_view_3.gif' alt='" + dt1.Rows[0][0].ToString() + "'  />";
            }
            // Each para_N boolean is paired with the text column para_0N; a true flag shows that
            // text as alt, a false one shows a fixed alt and a gray filter.
            if (Convert.ToBoolean(dt.Rows[0]["para_3"]))
            {
                para_img4 = "<img src='images/pro_view_4.gif' alt='" + dt.Rows[0]["para_03"].ToString() + "'  />";
            }
            else
            {
                para_img4 = "<img src='images/pro_view_4.gif' alt='不支持MP3'  style='filter:Gray;' />";
            }
            sql = "select shuxinname from DB_Shuxinvalue where shuxinvalueid=" + dt.Rows[0]["parameter_3"].ToString() + "";
            dt1 = access.GreatDs(sql).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                // This icon and the one for parameter_7 are grayed when the looked-up name equals
                // a fixed "none" value, rather than when a flag is false.
                if (dt1.Rows[0]["shuxinname"].ToString() == "无摄像头")
                {
                    para_img5 = "<img src='images/pro_view_5.gif' alt='无摄像头'  style='filter:Gray;'  />";
                }
                else
                {
                    para_img5 = "<img src='images/pro_view_5.gif' alt='" + dt1.Rows[0][0].ToString() + "'  />";
                }
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_6"]))
            {
                para_img6 = "<img src='images/pro_view_6.gif' alt='" + dt.Rows[0]["para_06"].ToString() + "'  />";
            }
            else
            {
                para_img6 = "<img src='images/pro_view_6.gif' alt='不支持FM收音机'  style='filter:Gray;' />";
            }
            sql = "select shuxinname from DB_Shuxinvalue where shuxinvalueid=" + dt.Rows[0]["parameter_7"].ToString() + "";
            dt1 = access.GreatDs(sql).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                if (dt1.Rows[0]["shuxinname"].ToString() == "无")
                {
                    para_img7 = "<img src='images/pro_view_7.gif' alt='无操作系统'  style='filter:Gray;'  />";

                }
                else
                {
                    para_img7 = "<img src='images/pro_view_7.gif' alt='" + dt1.Rows[0][0].ToString() + "'  />";

                }
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_2"]))
            {
                para_img8 = "<img src='images/pro_view_8.gif' alt='" + dt.Rows[0]["para_02"].ToString() + "'  />";
            }
            else
            {
                para_img8 = "<img src='images/pro_view_8.gif' alt='不支持扩展卡'  style='filter:Gray;' />";
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_4"]))
            {
                para_img9 = "<img src='images/pro_view_9.gif' alt='" + dt.Rows[0]["para_04"].ToString() + "'  />";
            }
            else
            {
                para_img9 = "<img src='images/pro_view_9.gif' alt='不支持WIFI'  style='filter:Gray;' />";
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_1"]))
            {
                para_img10 = "<img src='images/pro_view_10.gif' alt='" + dt.Rows[0]["para_01"].ToString() + "'  />";
            }
            else
            {
                para_img10 = "<img src='images/pro_view_10.gif' alt='不支持蓝牙'  style='filter:Gray;' />";
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_9"]))
            {
                para_img11 = "<img src='images/pro_view_11.gif' alt='" + dt.Rows[0]["para_09"].ToString() + "'  />";
            }
            else
            {
                para_img11 = "<img src='images/pro_view_11.gif' alt='不支持红外接口'  style='filter:Gray;' />";
            }
            if (Convert.ToBoolean(dt.Rows[0]["para_5"]))
            {
                para_img12 = "<img src='images/pro_view_12.gif' alt='" + dt.Rows[0]["para_05"].ToString() + "'  />";
            }
            else
            {
                para_img12 = "<img src='images/pro_view_12.gif' alt='不支持手写'  style='filter:Gray;' />";
            }
            // imgs is only opened and closed with SCRIPT tags when the product exists, so for an
            // unknown pid both imgs and pic stay empty.
            imgs = "<SCRIPT>";
            // The first cell is the product's own thumbnail, linking to pic.aspx; extra pictures
            // follow from DB_Shoppic in picid order.
            pic += "<TD id=original_image onmouseover=displayImage('original_image') class=border_2  width=20%><TABLE cellSpacing=0 cellPadding=1 border=0><TR><TD><A  href='pic.aspx?pid=" + dt.Rows[0]["proid"].ToString() + "' target=_blank><IMG height=35  src='../../uploadfile/product/" + dt.Rows[0]["propic2"].ToString() + "' width=35 border=0></A></TD></TR></TABLE></TD>";
            sql = "select * from DB_Shoppic where proid=" + re.replace(Request.QueryString["pid"]) + " order by picid asc";
            DataTable dtable = access.GreatDs(sql).Tables[0];
            if (dtable.Rows.Count > 0)
            {
                int i = 1;
                foreach (DataRow row in dtable.Rows)
                {
                    pic += "<TD id=cust_image_" + i + "  onmouseover=displayImage('cust_image_" + i + "') class=border_1 width=20%><TABLE cellSpacing=0 cellPadding=0 border=0><TR><TD><A  href=pic1.aspx?pid=" + row["proid"] + "&picid=" + row["picid"] + " target=_blank><IMG height=35 src=../../uploadfile/" + row["picurl"] + " width=35 border=0></A></TD></TR></TABLE></TD> ";
                    // Backslashes in stored paths become forward slashes for the browser URLs; the
                    // enlarged image is sized by h3 and h4 converted to integers.
                    imgs += "registerImage('cust_image_" + i + "', '../../uploadfile/" + row["picurl"].ToString().Replace("\\", "/") + "', '<a href=pic1.aspx?pid=" + row["proid"] + "&picid=" + row["picid"] + " target=_blank><img src=../../uploadfile/" + row["picurl"].ToString().Replace("\\", "/") + "  width=" + Convert.ToInt32(h3) + " height=" + Convert.ToInt32(h4) + " border=0 /></a>', '" + row["content"] + "');";
                    i++;
                    // i is incremented before the check, so a row break follows the 4th, 9th and
                    // 14th extra picture: the first row holds the original plus 4 pictures, and
                    // each later row holds 5.
                    if (i % 5 == 0)
                    {
                        pic += "</tr><tr>";
                    }
                }
            }
            imgs += "</SCRIPT>";
        }
    }

    /// <summary>
    /// Returns the invariant-culture text of a parsed decimal, or "0" for null or unparseable
    /// input. NumberStyles.Number allows surrounding spaces, a sign, group separators and a decimal
    /// point, so " 1,234.50 " becomes "1234.50". The form and cookie numbers used in the cart
    /// queries below pass through it.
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
        // A visitor without a tempno cookie gets the next value of the DB_Temp counter, read back
        // through the RETURNING clause, as their cart number.
        if (re.ReadCookie("tempno")==null || re.ReadCookie("tempno") == "")
        {
            string sql0 = "update DB_Temp set tempid=tempid+1 returning tempid";
            DataTable dt0 = access.GreatDs(sql0).Tables[0];
            re.WriteCookie("tempno", dt0.Rows[0][0].ToString(), 360);
        }
        string spe_price="0";
        string spe_name="";
        string spe_id = "0";
        // The product id comes from the posted form, not the query string.
        string pid = ToNumber(Request.Form["pid"]);
        DataTable dtpro = access.GreatDs("select proprice1,proprice4,proscore1 from DB_Shoppro where proid=" + pid + "").Tables[0];
        // Points per item default to 0 when the product row is missing.
        string score = dtpro.Rows.Count > 0 ? dtpro.Rows[0]["proscore1"].ToString() : "0";
        // Request.Form["optype"] must be posted; if it is absent, ToString on null throws a
        // NullReferenceException.
        if (Request.Form["optype"].ToString() == "1")
        {
            // The spec must belong to the posted product; an id from another product finds no row
            // and falls back to the product price below.
            string sql1 = "select * from DB_Spe where speid=" + ToNumber(Request.Form["price"]) + " and proid=" + pid + "";
            DataTable dt1 = access.GreatDs(sql1).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                spe_id = dt1.Rows[0]["speid"].ToString();
                spe_price = dt1.Rows[0]["speprice"].ToString();
                spe_name = dt1.Rows[0]["spename"].ToString();
            }
        }
        // spe_id still "0" means no spec was chosen or found; if the product row is missing too,
        // the unit price stays "0".
        if (spe_id == "0" && dtpro.Rows.Count > 0)
        {
            //与页面所列价格相同：由促销链接（isxao）来时为 proprice4，否则为 proprice1
            spe_price = dtpro.Rows[0][Request.QueryString["isxao"] != null ? "proprice4" : "proprice1"].ToString();
        }
        // An open line is one with flag=false matching product, spec and cart number, so the same
        // product with two different specs gets two lines.
        string sql = "select top 1 carid,pronum,price,score from DB_Car where productid=" + pid + " and spe=" + spe_id + " and temp=" + ToNumber(re.ReadCookie("tempno")) + " and flag=false";
        DataTable dt = access.GreatDs(sql).Tables[0];
        string sqlm = "";
        if (dt.Rows.Count > 0)
        {

            // Totals are recomputed from the stored unit price and points rather than the current
            // product price: a line of 2 at price 100 and 5 points becomes 3, 300 and 15.
            sqlm = "update DB_Car set pronum=pronum+1,sumprice=" + Convert.ToString((Convert.ToInt32(dt.Rows[0]["pronum"]) + 1) * Convert.ToInt32(dt.Rows[0]["price"])) + ",sumscore=" + Convert.ToString((Convert.ToInt32(dt.Rows[0]["pronum"]) + 1) * Convert.ToInt32(dt.Rows[0]["score"])) + " where carid=" + dt.Rows[0]["carid"].ToString() + "";

        }
        else
        {

            // A new line starts at quantity 1 with memberid 0, so its line totals equal the unit
            // price and points; spe_id is written to both types and spe.
            sqlm = "insert into DB_Car (productid,memberid,pronum,state,flag,price,contents,types,temp,sumprice,spe,score,sumscore) values (" + pid + ",0,1,false,false," + spe_price + ",'" + re.replace(spe_name) + "'," + spe_id + "," + ToNumber(re.ReadCookie("tempno")) + "," + spe_price + "," + spe_id + "," + score + "," + score + ")";
        }
        access.DoSql(sqlm);
        // The script redirect plus Response.End stops the page from rendering after the cart
        // change.
        Response.Write("<script language='javascript'>window.location.href='account.aspx';</script>");
        Response.End();
    }
}
