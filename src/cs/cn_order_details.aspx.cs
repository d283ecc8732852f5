/*
 * Renders one order's details for the current visitor. Page_Load calls Bind only when the oid
 * query value parses as an integer. Bind loads the order only if it belongs to the visitor's cart
 * cookie or the signed-in member, and otherwise redirects to index.aspx. From the order row it
 * fills the public strings the markup prints, then looks up the payment method, shipping method,
 * coupon card and cart lines, and finally derives totalprice from those amounts.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_order_details : System.Web.UI.Page
{
    public string ocode = "";//订单编号
    public string otime = "";//下单时间
    public string oship="";//配送信息
    public string opay = "";//支付方式
    public string oscore = "";//积分信息
    public string ocard = "";//优惠卡信息
    public string ocontent = "";//购买咨询
    public string carmsg = "";
    /// <summary>
    /// sumprice, payprice, shiprice, cardprice and scoreprice start at "0", so the final total adds
    /// or subtracts nothing for a part that is missing.
    /// </summary>
    public string sumprice = "0";
    public string totalprice = "0";
    public string payprice = "0";
    public string shiprice = "0";
    public string cname = "";
    public string tel = "";
    public string phone = "";
    public string email = "";
    public string content = "";
    //收货信息
    public string cname1 = "";
    public string tel1 = "";
    public string phone1 = "";
    public string email1 = "";
    public string post1 = "";
    public string address1 = "";
    public string ocontent1 = "";
    public string cardprice = "0";
    public string scoreprice = "0";
    public string orderscore = "0";
    public string membername = "";
    public string lname = "";
    public string ostate = "";
    public string scoremsg = "未使用积分";
    public string cardmsg = "";
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            // If oid is missing or not an integer, Bind is skipped and the page renders with every
            // field at its default.
            int oid;
            if (Request.QueryString["oid"]!=null && int.TryParse(Request.QueryString["oid"], out oid))
            {
                Bind();
            }
            
        }
    }
    private void Bind()
    {
        //只显示本访客购物车中的订单，或会员本人的订单
        string owner = "orderid in(select orderid from DB_Car where temp='" + re.replace(re.ReadCookie("tempno")) + "')";
        if (Session["memberid"]!=null)
        {
            owner = owner + " or memberid=" + Session["memberid"] + "";
            // Expects Session username to be set whenever memberid is; ToString on a missing value
            // throws a NullReferenceException.
            lname = Session["username"].ToString();
            string sqll = "select membername from DB_Member where memberid=" + Session["memberid"] + "";
            DataTable dtl = access.GreatDs(sqll).Tables[0];
            if (dtl.Rows.Count > 0)
            {
                membername = dtl.Rows[0][0].ToString();
            }
        }
        // Only the first matching row is used; with no match the else branch redirects.
        string sql = "select orderid,ordercode,pay,ship,cname,states,tel,phone,post,address,email,content,cname1,cardprice,scoreprice,cardid,orderscore,tel1,phone1,post1,address1,content1,email1,ordertime from DB_Order where orderid=" + Request.QueryString["oid"] + " and (" + owner + ")";
        DataTable dt = access.GreatDs(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            ocode = dt.Rows[0]["ordercode"].ToString();
            otime = dt.Rows[0]["ordertime"].ToString();
            cname = Server.HtmlEncode(dt.Rows[0]["cname"].ToString());
            tel = Server.HtmlEncode(dt.Rows[0]["tel"].ToString());
            phone = Server.HtmlEncode(dt.Rows[0]["phone"].ToString());
            email = Server.HtmlEncode(dt.Rows[0]["email"].ToString());
            cname1 = Server.HtmlEncode(dt.Rows[0]["cname1"].ToString());
            address1 = Server.HtmlEncode(dt.Rows[0]["address1"].ToString());
            tel1 = Server.HtmlEncode(dt.Rows[0]["tel1"].ToString());
            phone1 = Server.HtmlEncode(dt.Rows[0]["phone1"].ToString());
            post1 = Server.HtmlEncode(dt.Rows[0]["post1"].ToString());
            email1 = Server.HtmlEncode(dt.Rows[0]["email1"].ToString());
            ocontent = Server.HtmlEncode(dt.Rows[0]["content"].ToString());
            ocontent1 = Server.HtmlEncode(dt.Rows[0]["content1"].ToString());
            orderscore = dt.Rows[0]["orderscore"].ToString();
            // Guests have no member record, so both display names fall back to the order's contact
            // name, HTML-encoded like the other contact fields.
            if (Session["memberid"] == null)
            {
                membername = Server.HtmlEncode(dt.Rows[0]["cname"].ToString());
                lname = Server.HtmlEncode(dt.Rows[0]["cname"].ToString());
            }
                // The comparisons against "0" are on text, so scoremsg and scoreprice keep their
                // defaults only when the stored value prints exactly as 0.
                if (dt.Rows[0]["scoreprice"].ToString() != "0")
                {
                    scoremsg = "积分支付：" + dt.Rows[0]["scoreprice"].ToString();
                    scoreprice = dt.Rows[0]["scoreprice"].ToString();
                }
                // The card discount counts only when the order has both a card id and a card
                // amount and the card row exists; otherwise cardprice stays "0" and cardmsg stays
                // empty.
                if (dt.Rows[0]["cardid"].ToString() != "0" && dt.Rows[0]["cardprice"].ToString() != "0")
                {
                    string sqlc = "select cardcode from DB_Card where cardid=" + dt.Rows[0]["cardid"].ToString() + "";
                    DataTable dtc = access.GreatDs(sqlc).Tables[0];
                    if (dtc.Rows.Count > 0)
                    {
                        cardmsg = "优惠卡卡号：" + dtc.Rows[0]["cardcode"].ToString() + " 支付金额：" + dt.Rows[0]["cardprice"].ToString();
                        cardprice = dt.Rows[0]["cardprice"].ToString();
                    }
                }
                // States 1 to 3 map to paid, shipped and returned; any other value, including
                // empty, is shown as not yet accepted.
                if (dt.Rows[0]["states"].ToString() == "1")
                {
                    ostate = "订单已付款未发货";
                }
                else if (dt.Rows[0]["states"].ToString() == "2")
                {
                    ostate = "订单已发货订单完成";
                }
                else if (dt.Rows[0]["states"].ToString() == "3")
                {
                    ostate = "订单已退为无效订单";
                }
                else
                {
                    ostate = "订单未受理";
                }
                // Column 1 of DB_Pay (pay) is taken as the payment fee and added to the total; the
                // name and description are joined with a line break for display.
                sql = "select payname,pay,paycontent from DB_Pay where payid=" + dt.Rows[0]["pay"].ToString() + "";
                DataTable dt1 = access.GreatDs(sql).Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    opay = dt1.Rows[0][0].ToString()+"<br/>" + dt1.Rows[0][2].ToString();
                    payprice = dt1.Rows[0][1].ToString();
                }

                // Only the name and the fee (column 2, shippingpay) are used from the shipping
                // row.
                sql = "select shippingname,shippingcontent,shippingpay from DB_Shipping where shippingid=" + dt.Rows[0]["ship"].ToString() + "";
                dt1 = access.GreatDs(sql).Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    oship = dt1.Rows[0][0].ToString();
                    shiprice = dt1.Rows[0][2].ToString();
                }

                // Only cart lines with flag=true that are tied to this order are listed; each adds
                // its line total to sumprice and one table row to carmsg.
                sql = "select DB_Car.carid,DB_Car.pronum,DB_Car.price,DB_Car.sumprice,DB_Car.contents,DB_Shoppro.typeid,DB_Shoppro.proname,DB_Shoppro.proprice1,DB_Shoppro.propic2,DB_Shoppro.proid  from DB_Car inner join DB_Shoppro on DB_Car.productid=DB_Shoppro.proid where DB_Car.flag=true and DB_Car.orderid=" + dt.Rows[0]["orderid"].ToString() + "";
                dt1 = access.GreatDs(sql).Tables[0];
                if (dt1.Rows.Count > 0)
                {

                    foreach (DataRow row in dt1.Rows)
                    {
                        sumprice = Convert.ToString(Convert.ToInt32(sumprice) + Convert.ToInt32(row["sumprice"]));
                        carmsg += "<tr bgcolor='#ffffff'>";
                        carmsg += "<td width='50%' align='left' bgcolor='#ffffff'><a href='products_details.aspx?tid=" + row["typeid"].ToString() + "&pid=" + row["proid"].ToString() + "' target=_blank><img src='../uploadfile/product/" + row["propic2"].ToString() + "' align='middle' border='0' /></a> ";
                        carmsg += "<font style='FONT-WEIGHT: bold' color='#339900'>" + row["proname"].ToString() + "</font>&nbsp;" + row["contents"].ToString() + "</td>";
                        carmsg += "<td width='20%' align='middle'>" + row["price"].ToString() + " 元</td>";
                        carmsg += "<td width='10%' align='middle'>" + row["pronum"].ToString() + "</td>";
                        carmsg += "<td width='20%' align='middle'>" + row["sumprice"].ToString() + "元</td>";
                        carmsg += "</tr>";
                    }
                }
                // Example: lines of 200 and 50, payment fee 0, shipping 10, card 20 and points 5
                // give 250 + 0 + 10 - 20 - 5 = 235. Each amount goes through Convert.ToInt32, so
                // they are combined as whole numbers.
                totalprice =Convert.ToString( Convert.ToInt32(sumprice) + Convert.ToInt32(payprice) + Convert.ToInt32(shiprice) - Convert.ToInt32(cardprice) - Convert.ToInt32(scoreprice));                
            
        }
        else
        {
            Response.Redirect("index.aspx");
            Response.End();
        }        

    }
}
