/*
 * Lists the promotional products, those with iscuxao true, in productsList. On first load the page
 * size comes from info.info1 and is converted to an int. PageChanged sets the page index, queries
 * the visible, shown products by proorder and binds them. The item-bound handler adds the upload
 * folder to each item's image path.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_topic : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void Bind()
    {
        // Convert.ToInt32 throws if the setting is not an integer string.
        productsList.PageSize = Convert.ToInt32(info.info1("", "shoppage"));
    }
    protected void PageChanged(object sender, DataGridPageChangedEventArgs e)
    {
        productsList.CurrentPageIndex = e.NewPageIndex;
        string str = "SELECT proid,proname,proprice4,propic2,typeid FROM DB_Shoppro where protype=0 and visible=true and proisshow=true and iscuxao=true and languages=1";
          str += " order by proorder";
          DataTable dt = access.GreatDs(str).Tables[0];
          productsList.DataSource = dt.DefaultView;
          productsList.DataBind();
    }
    public void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Only data items are changed, so headers, footers and separators keep their markup. The
        // bound ImageUrl must be the bare file name, because the folder path is added to its
        // front.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Image img = (Image)e.Item.FindControl("Image1");
            img.ImageUrl = "../../uploadfile/product/" + img.ImageUrl;
        }
    }
}
