/// <summary>
/// Creates and shows shop orders. With action=add it prices the posted cart rows that belong to the
/// visitor's tempno cookie, then subtracts a coupon card and points and adds payment and shipping
/// fees. It then inserts the order, marks those cart rows as ordered, consumes the card and points
/// for a signed-in member, and redirects with the new oid. With oid it loads the order only if it
/// belongs to the visitor's cart or the signed-in member, and rebuilds the same totals and HTML.
/// The public fields carry these values to the markup.
/// </summary>
public class cn_order : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected head head_1;
    protected cn_category category_1;
    protected cn_leftimg leftimg_1;
    protected cn_left_text left_text_1;
    protected cn_left_hotpro left_hotpro_1;
    protected cn_bottom bottom_1;

    public string ocode = "";
    public string otime = "";
    public string omsg = "";
    public string omsg1 = "";
    public string oship = "";
    public string opay = "";
    public string oscore = "";
    public string ocard = "";
    public string ocontent = "";
    public string carmsg = "";
    /// <summary>
    /// The money fields start at "0" because the total formulas convert them even when a lookup
    /// finds nothing.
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
    public string cname1 = "";
    public string tel1 = "";
    public string phone1 = "";
    public string email1 = "";
    public string post1 = "";
    public string address1 = "";
    public string cardprice = "0";
    public string scoreprice = "0";
    public string orderscore = "0";
    /// <summary>
    /// Default points note, kept when the order used no points.
    /// </summary>
    public string scoremsg = "未使用积分";
    public string cardmsg = "";

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind();
        }
    }

    private void Bind()
    {
        string action = Request.QueryString["action"];
        if (action == "add")
        {
            // The id from re.maxid is used three times: in ordercode, as the explicit key in the
            // insert, and in the cart update, so all three refer to the same order.
            string orderId = re.maxid("", "DB_Order", "orderid");
            // Only dashes are removed from the culture's short date; with other separators they
            // remain in the order code.
            string orderCode = System.DateTime.Now.ToShortDateString().Replace("-", "") + orderId;
            string memberId;
            if (Session["memberid"] != null)
            {
                memberId = Session["memberid"].ToString();
            }
            else
            {
                // A visitor without a session is stored as member 0, so the card query then
                // matches only cards with memberid 0.
                memberId = "0";
            }
            //商品总额与积分取自访客购物车中的这些商品，优惠卡与积分抵扣按数据库核算
            string cars = "carid in(" + SqlNumberList(Request.Form["carid"]) + ") and temp=" + SqlNumber(re.ReadCookie("tempno")) + " and flag=false";
            // An aggregate without GROUP BY always returns one row, and coalesce turns an empty
            // match into 0, so goods[0] and goods[1] always have values.
            System.Data.DataRow goods = access.GreatDs("select coalesce(sum(sumprice),0),coalesce(sum(sumscore),0) from DB_Car where " + cars).Tables[0].Rows[0];
            sumprice = goods[0].ToString();
            // This condition is reused in the later DB_Card update, so the card consumed is the
            // same one priced here.
            string card = "cardid=" + SqlNumber(Request.Form["cardid"]) + " and states=0 and memberid in(0," + memberId + ")";
            System.Data.DataTable cards = access.GreatDs("select types,cards1 from DB_Card where " + card).Tables[0];
            // Only a signed-in member gets a card deduction, even though a visitor's query can
            // still match a card.
            if (Session["memberid"] != null && cards.Rows.Count > 0)
            {
                // Type "0" deducts cards1 as a fixed amount. Otherwise cards1 is the percentage
                // kept: sum 200 with cards1 90 deducts (100-90)*200/100 = 20. Integer division
                // truncates, so sum 199 deducts 19. sumprice must be whole-number text for
                // Convert.ToInt32.
                cardprice = cards.Rows[0]["types"].ToString() == "0" ? cards.Rows[0]["cards1"].ToString() : System.Convert.ToString((100 - System.Convert.ToInt32(cards.Rows[0]["cards1"])) * System.Convert.ToInt32(sumprice) / 100);
            }
            System.Data.DataTable member = access.GreatDs("select score2,score3 from DB_Member where memberid=" + memberId).Tables[0];
            if (member.Rows.Count > 0)
            {
                // The requested points are clamped between 0 and the balance in score3: a request
                // of 500 against 300 gives 300, and -5 gives 0.
                scoreprice = System.Convert.ToString(System.Math.Max(0, System.Math.Min(System.Convert.ToInt32(SqlNumber(Request.Form["scoreprice"])), System.Convert.ToInt32(member.Rows[0]["score3"]))));
            }
            string query = "select pay from DB_Pay where payid=" + SqlNumber(Request.Form["pay"]);
            System.Data.DataTable table = access.GreatDs(query).Tables[0];
            if (table.Rows.Count > 0)
            {
                // An unknown payment id leaves the fee at "0"; the same holds for shipping below.
                payprice = table.Rows[0][0].ToString();
            }
            query = "select shippingpay from DB_Shipping where shippingid=" + SqlNumber(Request.Form["ship"]);
            table = access.GreatDs(query).Tables[0];
            if (table.Rows.Count > 0)
            {
                shiprice = table.Rows[0][0].ToString();
            }
            // total = goods + payment + shipping - card - points. For example 200+10+15-20-30 =
            // 175. Nothing stops the result from going negative.
            totalprice = System.Convert.ToString(System.Convert.ToInt32(sumprice) + System.Convert.ToInt32(payprice) + System.Convert.ToInt32(shiprice) - System.Convert.ToInt32(cardprice) - System.Convert.ToInt32(scoreprice));

            // New orders start with states 0 and languages 1. orderscore is the summed sumscore of
            // the cart rows, and totalprice is written as a quoted string while the other amounts
            // are bare numbers.
            string sql = "insert into DB_Order (orderid,ordercode,memberid,pay,ship,states,cname,tel,phone,post,address,email,content,cname1,tel1,phone1,post1,address1,email1,ordertime,languages,totalprice,cardprice,scoreprice,cardid,orderscore) values ("
                + orderId + ",'" + orderCode + "'," + memberId + ","
                + SqlNumber(Request.Form["pay"]) + "," + SqlNumber(Request.Form["ship"]) + ",0,'"
                + SqlText(Request.Form["cname"]) + "','"
                + SqlText(Request.Form["tel"]) + "','"
                + SqlText(Request.Form["phone"]) + "','"
                + SqlText(Request.Form["post"]) + "','"
                + SqlText(Request.Form["address"]) + "','"
                + SqlText(Request.Form["email"]) + "','"
                + SqlText(Request.Form["content"]) + "','"
                + SqlText(Request.Form["cname1"]) + "','"
                + SqlText(Request.Form["tel1"]) + "','"
                + SqlText(Request.Form["phone1"]) + "','"
                + SqlText(Request.Form["post1"]) + "','"
                + SqlText(Request.Form["address1"]) + "','"
                + SqlText(Request.Form["email1"]) + "','"
                + System.DateTime.Now + "',1,'"
                + totalprice + "'," + cardprice + "," + scoreprice + ","
                + SqlNumber(Request.Form["cardid"]) + "," + goods[1].ToString() + ")";
            access.DoSql(sql);

            // The update reuses the pricing condition, including flag=false, so it must run after
            // the sum. Setting the flag also makes these rows fail that condition on any later
            // pass.
            string update = "update DB_Car set flag=1,orderid=" + orderId + " where " + cars;
            access.DoSql(update);
            if (Session["memberid"] != null)
            {
                // Assigns the card to this member and sets states=1, so the states=0 filter
                // excludes it from future orders.
                update = "update DB_Card set memberid=" + Session["memberid"] + ",states=1 where " + card;
                access.DoSql(update);
                if (scoreprice != "0")
                {
                    if (member.Rows.Count > 0)
                    {
                        // score2 (points used) and score3 (balance) are written from the values
                        // read before the insert, not re-read, so each moves by exactly
                        // scoreprice.
                        update = "update DB_Member set score2=" + (System.Convert.ToInt32(member.Rows[0]["score2"]) + System.Convert.ToInt32(scoreprice))
                            + ",score3=" + (System.Convert.ToInt32(member.Rows[0]["score3"]) - System.Convert.ToInt32(scoreprice))
                            + " where memberid=" + Session["memberid"];
                        access.DoSql(update);
                        // The points log records the spend as a negative amount tied to the order
                        // code.
                        update = "insert into DB_Score (memberid,scorename,scoreprice,content,updatetime,scoretype) values ("
                            + Session["memberid"] + ",'订单号：" + orderCode
                            + "','-" + scoreprice
                            + "','下单使用积分：" + scoreprice
                            + "','" + System.DateTime.Now + "',1)";
                        access.DoSql(update);
                    }
                }
            }
            // The redirect carries the new id, so reloading the destination shows the order rather
            // than repeating the add.
            Response.Write("<script language=javascript>window.location.href='order.aspx?oid=" + orderId + "';</script>");
            Response.End();
            return;
        }
        if (Request.QueryString["oid"] != null)
        {
            // The order shows only if a cart row with the visitor's tempno points to it, or its
            // memberid equals the signed-in member. With no session, Convert.ToString gives "",
            // SqlNumber gives "0", and memberid<>0 excludes every row. AND binds tighter than OR,
            // so the two memberid tests form one branch.
            string orderSql = "select orderid,ordercode,pay,ship,cname,tel,phone,post,address,email,content,cardprice,scoreprice,cname1,cardid,orderscore,tel1,phone1,post1,address1,email1,ordertime from DB_Order where orderid=" + SqlNumber(Request.QueryString["oid"])
                + " and (orderid in(select orderid from DB_Car where temp=" + SqlNumber(re.ReadCookie("tempno")) + ") or memberid<>0 and memberid=" + SqlNumber(System.Convert.ToString(Session["memberid"])) + ")";
            System.Data.DataTable orders = access.GreatDs(orderSql).Tables[0];
            if (orders.Rows.Count > 0)
            {
                System.Data.DataRow order = orders.Rows[0];
                ocode = order["ordercode"].ToString();
                otime = order["ordertime"].ToString();
                orderscore = order["orderscore"].ToString();
                // Customer fields are stored as typed, so each is HTML-encoded before it joins the
                // markup.
                omsg = "姓 名 : " + Server.HtmlEncode(order["cname"].ToString())
                    + "<br />联系电话 : " + Server.HtmlEncode(order["tel"].ToString())
                    + "<br />手 机 :" + Server.HtmlEncode(order["phone"].ToString())
                    + "<br />E-MAIL :" + Server.HtmlEncode(order["email"].ToString());
                omsg1 = "姓 名 : " + Server.HtmlEncode(order["cname1"].ToString())
                    + "<br />收货地址 : " + Server.HtmlEncode(order["address1"].ToString())
                    + "<br />联系电话 : " + Server.HtmlEncode(order["tel1"].ToString())
                    + "<br />手 机 : " + Server.HtmlEncode(order["phone1"].ToString())
                    + "<br />邮政编码 : " + Server.HtmlEncode(order["post1"].ToString())
                    + "<br />E-Mail : " + Server.HtmlEncode(order["email1"].ToString());
                ocontent = Server.HtmlEncode(order["content"].ToString());

                // The fee is read from the current DB_Pay row, not stored on the order, so a
                // changed fee changes the displayed total; shipping works the same way.
                string query = "select payname,pay,paycontent from DB_Pay where payid=" + order["pay"].ToString();
                System.Data.DataTable table = access.GreatDs(query).Tables[0];
                if (table.Rows.Count > 0)
                {
                    opay = table.Rows[0][0].ToString() + "<br/>" + table.Rows[0][2].ToString();
                    payprice = table.Rows[0][1].ToString();
                }
                query = "select shippingname,shippingcontent,shippingpay from DB_Shipping where shippingid=" + order["ship"].ToString();
                table = access.GreatDs(query).Tables[0];
                if (table.Rows.Count > 0)
                {
                    oship = table.Rows[0][0].ToString();
                    shiprice = table.Rows[0][2].ToString();
                }
                // Only cart rows flagged true and tied to this order are listed, and the goods sum
                // is rebuilt from them.
                query = "select DB_Car.carid,DB_Car.pronum,DB_Car.price,DB_Car.sumprice,DB_Car.contents,DB_Shoppro.typeid,DB_Shoppro.proname,DB_Shoppro.proprice1,DB_Shoppro.propic2,DB_Shoppro.proid  from DB_Car inner join DB_Shoppro on DB_Car.productid=DB_Shoppro.proid where DB_Car.flag=true and DB_Car.orderid=" + order["orderid"].ToString();
                table = access.GreatDs(query).Tables[0];
                if (table.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow item in table.Rows)
                    {
                        // sumprice starts at "0" on this path and adds each row's sumprice.
                        sumprice = System.Convert.ToString(System.Convert.ToInt32(sumprice) + System.Convert.ToInt32(item["sumprice"]));
                        carmsg += "<tr>";
                        carmsg += "<td bgcolor='#FFFFFF'><a href='products_details.aspx?tid=" + item["typeid"].ToString()
                            + "&pid=" + item["proid"].ToString()
                            + "' target=_blank><img src='../uploadfile/product/" + item["propic2"].ToString()
                            + "' align='left' border='0' height='108' width='106' /></a></td>";
                        carmsg += "<td bgcolor='#FFFFFF'><a href='products_details.aspx?tid=" + item["typeid"].ToString()
                            + "&pid=" + item["proid"].ToString()
                            + "' class='blue' target=_blank>" + item["proname"].ToString()
                            + "</a><br />" + item["contents"].ToString() + "</td>";
                        carmsg += "<td bgcolor='#FFFFFF'>" + item["price"].ToString() + "元</td>";
                        carmsg += "<td bgcolor='#FFFFFF'>" + item["pronum"].ToString() + "</td>";
                        carmsg += "<td bgcolor='#FFFFFF'>" + item["sumprice"].ToString() + " 元</td>";
                        carmsg += "</tr>";
                    }
                }
                // The points deduction comes from the stored order, so the total matches what was
                // charged at creation.
                if (order["scoreprice"].ToString() != "0")
                {
                    scoremsg = "积分支付：" + order["scoreprice"].ToString();
                    scoreprice = order["scoreprice"].ToString();
                }
                // The card deduction is restored only when the order has both a card id and an
                // amount, and the card row still exists.
                if (order["cardid"].ToString() != "0" && order["cardprice"].ToString() != "0")
                {
                    string cardSql = "select cardcode from DB_Card where cardid=" + order["cardid"].ToString();
                    table = access.GreatDs(cardSql).Tables[0];
                    if (table.Rows.Count > 0)
                    {
                        cardmsg = "优惠卡卡号：" + table.Rows[0]["cardcode"].ToString() + " 支付金额：" + order["cardprice"].ToString();
                        cardprice = order["cardprice"].ToString();
                    }
                }
                // Same formula as the add path, now fed from stored and re-read values.
                totalprice = System.Convert.ToString(System.Convert.ToInt32(sumprice) + System.Convert.ToInt32(payprice) + System.Convert.ToInt32(shiprice) - System.Convert.ToInt32(cardprice) - System.Convert.ToInt32(scoreprice));
                return;
            }
            // An unknown order, or one the visitor does not own, sends the browser to index.aspx.
            Response.Write("<script language=javascript>window.location.href='index.aspx';</script>");
            Response.End();
        }
    }

    private static string SqlNumber(string value)
    {
        int number;
        return int.TryParse(value, out number) ? number.ToString() : "0";
    }

    /// <summary>
    /// Keeps only the parts that parse as ints. "3, x,5" gives "3,5", and null or no valid part
    /// gives "0", so the IN list is never empty.
    /// </summary>
    private static string SqlNumberList(string value)
    {
        System.Collections.Generic.List<string> numbers = new System.Collections.Generic.List<string>();
        if (value != null)
        {
            foreach (string part in value.Split(','))
            {
                int number;
                if (int.TryParse(part.Trim(), out number))
                {
                    numbers.Add(number.ToString());
                }
            }
        }
        return numbers.Count > 0 ? string.Join(",", numbers.ToArray()) : "0";
    }

    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
}
