/*
 * Shows the shopping-cart page and fills its public string fields with member details, cart rows
 * as HTML, totals and shipping options. Bind runs only on the first request. It first loads the
 * member named by the memberid session value. If an action query value is present, it updates or
 * deletes one cart line that belongs to the current tempno value, writes an alert-and-redirect
 * script and ends the response. Otherwise it lists the unflagged cart lines for that tempno, then
 * adds every shipping option that has flag=1.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public class cn_account : System.Web.UI.Page
{
	
	protected head head_1;
	protected cn_category category_1;
	protected cn_leftimg leftimg_1;
	protected cn_left_text left_text_1;
	protected cn_left_hotpro left_hotpro_1;
	protected cn_bottom bottom_1;
	/// <summary>
	/// These fields start as "0" or empty, so they still have values when there is no member, no
	/// cart or no shipping option; Bind only overwrites or appends to them.
	/// </summary>
	public	string carinfo="";
	public	string istrue="0";
	public	string totalprice="0";
    public	string shipmsg="";
	/// <summary>
	/// Each cart row appends ",id" to this value, so rows 5 and 9 give "0,5,9".
	/// </summary>
	public	string carid="0";
	public	string totalscore="0";
	public	string cname="";
	public	string tel="";
	public	string phone="";
	public	string post="";
	public	string address="";
	public	string email="";
	public	string score1="0";
	public	string score2="0";
	public	string score3="0";

	protected void Page_Load(object sender, System.EventArgs e)
	{
		if(!IsPostBack)
		{
			Bind();
		}
	}

	/// <summary>
	/// Returns the digits of any value that parses as a long and "0" otherwise: "007" gives "7",
	/// while "abc" or null gives "0".
	/// </summary>
	private static string ToNumber(string value)
	{
		long number;
		return long.TryParse(value, out number) ? number.ToString() : "0";
	}

	private void Bind()
	{
        string strSql;
		// The member fields are set only when the session holds a memberid and a matching row
		// exists; otherwise they keep their defaults.
		if(Session["memberid"]!=null)
		{
            strSql = "select membername,tel1,phone,post,address,email,score1,score2,score3 from DB_Member where memberid="+Session["memberid"]+"";
            DataTable dtmember = access.GreatDs(strSql).Tables[0];
            if (dtmember.Rows.Count > 0)
            {
                this.cname = dtmember.Rows[0]["membername"].ToString();
                this.tel = dtmember.Rows[0]["tel1"].ToString();
                this.phone = dtmember.Rows[0]["phone"].ToString();
                this.post = dtmember.Rows[0]["post"].ToString();
                this.address = dtmember.Rows[0]["address"].ToString();
                this.email = dtmember.Rows[0]["email"].ToString();
                this.score1 = dtmember.Rows[0]["score1"].ToString();
                this.score2 = dtmember.Rows[0]["score2"].ToString();
                this.score3 = dtmember.Rows[0]["score3"].ToString();

            }
		}
		
		if(Request.QueryString["action"]!=null)
		{
            string editcount, editcarid, sql;
			// The id is made numeric once, so both edit and delete use it, and it becomes "0" when
			// missing.
			editcarid = ToNumber(re.replace(Request.QueryString["carid"]));	
			if(re.replace(Request.QueryString["action"])=="edit")
			{
				// The quantity is read from the posted field named car_ plus the id, which matches
				// the input names written for each cart row below.
				editcount=re.replace(Request.Form["car_"+editcarid+""]);
					
				// Filtering on temp as well as carid means an id that belongs to another cart
				// matches no row.
				strSql = "select top 1 carid,pronum,price,score from DB_Car where carid="+editcarid+" and temp="+ToNumber(re.ReadCookie("tempno"))+"";
				DataTable dtedit = access.GreatDs(strSql).Tables[0];
				int count;
				// The update runs only for an existing line and a positive whole quantity;
				// otherwise the page renders as usual. Example: quantity 3, price 20 and score 5
				// store sumprice 60 and sumscore 15.
				if(dtedit.Rows.Count>0 && int.TryParse(editcount, out count) && count>0)
				{
					sql="update DB_Car set pronum="+editcount+",sumprice="+Convert.ToString(Convert.ToInt32(editcount)*Convert.ToInt32(dtedit.Rows[0]["price"]))+",sumscore="+Convert.ToString(Convert.ToInt32(editcount)*Convert.ToInt32(dtedit.Rows[0]["score"]))+" where carid="+dtedit.Rows[0]["carid"].ToString()+""; 
					access.DoSql(sql);
					Response.Write("<script language='javascript'>alert('修改成功!');window.location.href='account.aspx';</script>");	
					// Ending the response here stops the cart listing from being built after the
					// redirect script.
					Response.End();	
				}
			}
			
			if(re.replace(Request.QueryString["action"])=="del")
			{
				// The delete is scoped to the current tempno and writes its alert whether or not a
				// row matched.
				sql="delete from DB_Car where carid="+editcarid+" and temp="+ToNumber(re.ReadCookie("tempno"))+""; 
				access.DoSql(sql);
				Response.Write("<script language='javascript'>alert('删除成功!');window.location.href='account.aspx';</script>");	
				Response.End();
			}
		}
		
		// Without a tempno value the cart is shown as empty, and no cart query runs.
		if(re.ReadCookie("tempno")==null || re.ReadCookie("tempno")=="")
		{
			carinfo="<tr><td align='center' colspan='6' height=45>您的购物车中无商品</td></tr>";
		}
		else
		{
			
			// Only cart lines with flag false are listed, each joined to its product for the name,
			// picture and id.
			strSql = "select DB_Car.carid,DB_Car.pronum,DB_Car.price,DB_Car.sumprice,DB_Car.sumscore,DB_Car.contents,DB_Shoppro.typeid,DB_Shoppro.proname,DB_Shoppro.proprice1,DB_Shoppro.propic2,DB_Shoppro.proid  from DB_Car inner join DB_Shoppro on DB_Car.productid=DB_Shoppro.proid where DB_Car.flag=false and DB_Car.temp="+ToNumber(re.ReadCookie("tempno"))+"";
			DataTable dtinfo = access.GreatDs(strSql).Tables[0];
			if(dtinfo.Rows.Count>0)
			{
				istrue="1";
				foreach (DataRow dr in dtinfo.Rows)
				{
					carid=carid+","+dr["carid"].ToString()+"";
					// Both totals are summed as strings and converted back to UInt32 on each row,
					// so 60 followed by 40 gives "100". Each value must be a non-negative whole
					// number for the conversion to succeed.
					totalprice=Convert.ToString(Convert.ToUInt32(dr["sumprice"])+Convert.ToUInt32(totalprice))+"";
				    totalscore=Convert.ToString(Convert.ToUInt32(dr["sumscore"])+Convert.ToUInt32(totalscore))+"";
					carinfo=carinfo+"<tr>";
					carinfo=carinfo+"<td align='center'><a href='products_details.aspx?pid="+dr["proid"].ToString()+"'><img src='../uploadfile/product/"+dr["propic2"].ToString()+"' align='left' border='0' height='108' width='106' /></a></td>";
					carinfo=carinfo+"<td align='left' class='article_content'><a href='products_details.aspx?pid="+dr["proid"].ToString()+"' class='blue'>"+dr["proname"].ToString()+"</a><br />"+dr["contents"].ToString()+"</td>";
                    carinfo=carinfo+"<td align='center'>"+dr["price"].ToString()+" 元 </td>";
					// Each row wraps its quantity box in its own form that posts action=edit with
					// that carid, so the image button updates only that line.
					carinfo=carinfo+"<form name='frm"+dr["carid"].ToString()+"' action='account.aspx?carid="+dr["carid"].ToString()+"&action=edit' method='post'><td align='center'><input name='car_"+dr["carid"].ToString()+"' class='box' size='3' maxlength='5' value='"+dr["pronum"].ToString()+"' type='text' />";
					carinfo=carinfo+"&nbsp;&nbsp;<input type=image src='images/delete2.gif' /></td></form>";
					carinfo=carinfo+"<td align='center'>"+dr["sumprice"].ToString()+" 元 </td>";
					// The delete link asks for confirmation before it navigates to action=del for
					// this line.
					carinfo=carinfo+"<td align='center'><a href=javascript:if(confirm('确实要删除吗?')){window.location.href='account.aspx?carid="+dr["carid"].ToString()+"&action=del';}><img src='images/delete.gif' align='absmiddle' border='0' /></a></td>";
					carinfo=carinfo+"</tr>";
				}
			}
			else
			{
				carinfo="<tr><td align='center' colspan='6' height=45>您的购物车中无商品</td></tr>";
			}
		}
		
		//送货
		string shipsql;
		shipsql="select shippingid,shippingname,shippingpay from DB_Shipping where flag=1";
		DataTable dtship = access.GreatDs(shipsql).Tables[0];
		if(dtship.Rows.Count>0)
		{
			foreach (DataRow ship in dtship.Rows)
			{
                // Every radio is written as checked, so a browser leaves the last one in the group
                // selected.
                shipmsg = shipmsg + " <input name='ship' type='radio' value='" + ship["shippingid"].ToString() + "' checked>配送类型:<span class='text_red'>" + ship["shippingname"].ToString() + "</span>&nbsp;&nbsp;费用:<font color='#FF0000'><b>" + ship["shippingpay"].ToString() + "</b></font> 元<br/>";
			}
		}
	}
}
