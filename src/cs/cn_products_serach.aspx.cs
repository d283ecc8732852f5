/*
 * Product search page with optional filters. On the first request Bind only sets the list's page
 * size from a stored setting. PageChanged builds a query from posted dropdowns and a name field,
 * binds every match to the list and records how many matched. The item-bound handler prefixes each
 * product image with the upload folder.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public class cn_products_serach : System.Web.UI.Page
{
	protected head head_1;
	protected cn_category category_1;
	protected cn_leftimg leftimg_1;
	protected cn_left_text left_text_1;
	protected cn_left_hotpro left_hotpro_1;
	protected cn_banner banner_1;
	protected cn_search search_1;
	protected CustomList.CustomList productsList;
	protected cn_bottom bottom_1;
	public string counts="0";

	protected void Page_Load(object sender, System.EventArgs e)
	{
		if(!IsPostBack)
		{
			Bind();
		}
	}
	
	private void Bind()
	{
		// The stored setting must be numeric, or Convert.ToInt32 throws.
		productsList.PageSize=Convert.ToInt32(info.info1("","shoppage"));
	}

	private static string ToNumber(string value)
	{
		long number;
		return long.TryParse(value, out number) ? number.ToString() : "0";
	}
	
	protected void PageChanged(object sender, DataGridPageChangedEventArgs e) 
	{
		// The new page index is set before rebinding, so the list shows that page of the full
		// result.
		productsList.CurrentPageIndex=e.NewPageIndex;
		string sql="SELECT proid,proname,proprice1,propic2,typeid FROM DB_Shoppro where visible=true and proisshow=true and languages=1 and protype=0 ";
		// Each filter is skipped when its field is missing or at its "any" value. That value is
		// "0" for the parameter_ filters and "-1" for the para_ filters, which lets 0 be chosen as
		// a real value.
		if(Request.Form["ddlClass"]!=null && Request.Form["ddlClass"]!="0")
		{
			string sTypeid;
			// The returned string is placed inside in(...), so it must be a comma-separated list
			// of type ids.
			sTypeid=re.returntype(Request.Form["ddlClass"],Request.Form["ddlClass"],"1");
			sql=sql+" and protype=0 and typeid in("+sTypeid+")";	
		}
		
		if(Request.Form["ddlPrice"]!=null && Request.Form["ddlPrice"]!="0")
		{
			// A non-numeric choice becomes 0 through ToNumber.
			sql=sql+" and parameter_1="+ToNumber(Request.Form["ddlPrice"])+"";	
		} 	
		
		if(Request.Form["ddlXJ"]!=null && Request.Form["ddlXJ"]!="0")
		{
			sql=sql+" and parameter_3="+ToNumber(Request.Form["ddlXJ"])+"";	
		}		
		if(Request.Form["ddlWL"]!=null && Request.Form["ddlWL"]!="0")
		{
			sql=sql+" and parameter_4="+ToNumber(Request.Form["ddlWL"])+"";	
		}	
		if(Request.Form["ddlHX"]!=null && Request.Form["ddlHX"]!="0")
		{
			sql=sql+" and parameter_5="+ToNumber(Request.Form["ddlHX"])+"";	
		}	
		
		if(Request.Form["ddlScreen"]!=null && Request.Form["ddlScreen"]!="0")
		{
			sql=sql+" and parameter_6="+ToNumber(Request.Form["ddlScreen"])+"";	
		}
		if(Request.Form["ddlSystem"]!=null && Request.Form["ddlSystem"]!="0")
		{
			sql=sql+" and parameter_7="+ToNumber(Request.Form["ddlSystem"])+"";	
		}
		if(Request.Form["ddlLY"]!=null && Request.Form["ddlLY"]!="-1")
		{
			sql=sql+" and para_1="+ToNumber(Request.Form["ddlLY"])+"";	
		}
		if(Request.Form["ddlKZK"]!=null && Request.Form["ddlKZK"]!="-1")
		{
			sql=sql+" and para_2="+ToNumber(Request.Form["ddlKZK"])+"";	
		}
		
		if(Request.Form["ddMP3"]!=null && Request.Form["ddMP3"]!="-1")
		{
			sql=sql+" and para_3="+ToNumber(Request.Form["ddMP3"])+"";	
		}
		if(Request.Form["ddFM"]!=null && Request.Form["ddFM"]!="-1")
		{
			sql=sql+" and para_6="+ToNumber(Request.Form["ddFM"])+"";	
		}
		
		if(Request.Form["tbSName"]!=null && re.replace(Request.Form["tbSName"])!="")
		{
			// The name filter matches the text anywhere inside proname.
			sql=sql+" and proname like '%"+re.replace(Request.Form["tbSName"])+"%'";	
		}
		
		sql=sql+" order by proorder";
		DataTable dtpro=access.GreatDs(sql).Tables[0];
		// The count covers every match, not just the current page.
		counts=dtpro.Rows.Count.ToString();
        productsList.DataSource = dtpro.DefaultView;
        productsList.DataBind();
	}
	public void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
	{
		 // Header and footer rows are skipped, since only item rows are expected to hold Image1.
		 if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) 
         {
             Image img =(Image)e.Item.FindControl("Image1");
             img.ImageUrl= "../uploadfile/product/"+img.ImageUrl;
         }
	}
}
