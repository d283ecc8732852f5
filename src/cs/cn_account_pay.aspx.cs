/*
 * Builds the order-confirmation step from a form posted by another page: Bind copies the posted
 * contact, cart and price values into public fields that the page markup prints. For a member with
 * memberid in session it also works out a points deduction and, when a card code and password are
 * both posted, looks up a matching card row to set a card discount. It then copies the contact
 * fields into the second set when chk1 is 1, keeps the posted shipping choice, and renders the
 * enabled payment methods of the chosen pay group as HTML table rows in payinfo.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_account_pay : System.Web.UI.Page
{
    /// <summary>
    /// These defaults are what the markup shows whenever Bind does not overwrite a field, for
    /// example on this page's own postback, where Bind is not called.
    /// </summary>
    public string carid = "0";
    public string cname = "";
    public string tel = "";
    public string phone = "";
    public string post = "";
    public string address = "";
    public string email = "";
    public string content = "";
    public string cname1 = "";
    public string tel1 = "";
    public string phone1 = "";
    public string post1 = "";
    public string address1 = "";
    public string email1 = "";
    public string content1 = "";
    public string ship = "0";
    public string payinfo = "";
    public string gpoint = "0";
    public string point = "0";
    public string cardcode = "";
    public string cardpas = "";
    public string cardid = "0";
    public string totalprice = "0";
    public string totalscore = "0";
    public string scoreprice = "0";
    public string cardprice = "0";
    public string scoremsg = "未使用积分";
    public string cardmsg = "未使用优惠卡";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Bind reads Request.Form while IsPostBack is false, so its values come from a form that
        // another page posted here, not from this page's own postback.
        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void Bind()
    {
        carid = re.replace(Request.Form["carid"]);
        cname = re.replace(Request.Form["cname"]);
        tel = re.replace(Request.Form["tel"]);
        phone = re.replace(Request.Form["phone"]);
        post = re.replace(Request.Form["post"]);
        email = re.replace(Request.Form["email"]);
        address = re.replace(Request.Form["address"]);
        content = re.replace(Request.Form["content"]);
        totalprice = re.replace(Request.Form["totalprice"]);
        totalscore = re.replace(Request.Form["totalscore"]);

        string str;
        // Points and card discounts are worked out only for a logged-in member; a guest keeps
        // scoreprice and cardprice at "0".
        if (Session["memberid"] != null)
        {
            gpoint = re.replace(Request.Form["gpoint"]);
            point = re.replace(Request.Form["point"]);
            cardcode = re.replace(Request.Form["cardcode"]);
            cardpas = re.replace(Request.Form["cardpas"]);
            // gpoint picks the points mode: "0" uses none, "1" takes the posted score unchanged,
            // and "2" caps the score at the member's point balance.
            if (gpoint == "0")
            {
                scoremsg = "未使用积分"; scoreprice = "0";
            }
            if (gpoint == "1")
            {
                scoremsg = "支付："; scoreprice = Request.Form["score"];
            }
            if (gpoint == "2")
            {
                scoremsg = "支付：";
                // For example, point 50 and score 80 give scoreprice 50, and point 100 and score
                // 80 give 80; when they are equal, the else branch returns the same number.
                // Convert.ToInt32 throws if either value is not an integer string.
                if (Convert.ToInt32(point) > Convert.ToInt32(Request.Form["score"]))
                {
                    scoreprice = Request.Form["score"];
                }
                else
                {
                    scoreprice = point;
                }
            }

            // The card is looked up only when both code and password are non-empty, and it must
            // have states=0; if several rows match, the first one is used.
            if (cardcode != "" && cardpas != "")
            {
                str = "select * from DB_Card where cardcode='" + cardcode + "' and cardpas='" + cardpas + "' and states=0";
                DataTable dtcard = access.GreatDs(str).Tables[0];
                if (dtcard.Rows.Count > 0)
                {
                    cardmsg = "使用优惠卡：" + dtcard.Rows[0]["cardcode"].ToString();
                    cardid = dtcard.Rows[0]["cardid"].ToString();
                    // types "0" treats cards1 as a fixed amount off. Any other type treats cards1
                    // as the percentage to pay, so the discount is the rest: cards1 90 and
                    // totalprice 200 give (100-90)*200/100 = 20. Integer division truncates, so
                    // cards1 85 and totalprice 99 give 1485/100 = 14.
                    if (dtcard.Rows[0]["types"].ToString() == "0")
                    {
                        cardprice = dtcard.Rows[0]["cards1"].ToString();
                    }
                    else
                    {
                        cardprice = "" + (100 - Convert.ToInt32(dtcard.Rows[0]["cards1"].ToString())) * Convert.ToInt32(totalprice) / 100 + "";
                    }
                }
            }
        }
        // The second contact set is copied from the first only when chk1 is posted as "1";
        // otherwise it stays empty.
        if (Request.Form["chk1"] == "1")
        {
            cname1 = cname; tel1 = tel; phone1 = phone; post1 = post; email1 = email; address1 = address;
        }
        ship=Request.Form["ship"];
        // A pay value of "1" lists the bank-transfer group; any other value, including a missing
        // field, lists the online-payment group. Only rows with flag=1 are shown.
        if (Request.Form["pay"] == "1")
        {
            str = "select payid,payname,paycontent,pay from DB_Pay where payauthor='银行转账' and flag=1";
        }
        else
        {
            str = "select payid,payname,paycontent,pay from DB_Pay where payauthor='在线支付' and flag=1";
        }
        DataTable dtpay = access.GreatDs(str).Tables[0];
        if (dtpay.Rows.Count > 0)
        {
            // Each method becomes one row with a radio button named pay whose value is the payid,
            // then the name and description, then the fee.
            foreach (DataRow dr in dtpay.Rows)
            {
                payinfo+="<tr>";
                payinfo+="<td width='3%' align='left' bgcolor='#FFFFFF'><input type='radio' name='pay' value='"+dr["payid"].ToString()+"'></td>";
                payinfo+="<td width='85%' align='left' bgcolor='#FFFFFF'><strong><font color='#ff0000'>"+dr["payname"].ToString()+"</font></strong><br />"+dr["paycontent"].ToString()+"</td>";
                payinfo+="<td width='12%' align='left' bgcolor='#FFFFFF'><strong>手续费："+dr["pay"].ToString()+"</strong></td>";
                payinfo+="</tr>";
            }
        }
    }
}
