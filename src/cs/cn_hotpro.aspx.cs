/// <summary>
/// Shows a paged list of products from DB_Shoppro, filtered by the flags in the query and ordered
/// by proorder. The first GET only sets the page size from the shoppage setting. Rows are loaded in
/// PageChanged, which sets the requested page index and then binds. DataList1_ItemDataBound
/// prefixes each item's image path with the product upload folder.
/// </summary>
public class cn_hotpro : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected head head_1;
    protected cn_category category_1;
    protected cn_leftimg leftimg_1;
    protected cn_left_text left_text_1;
    protected cn_left_hotpro left_hotpro_1;
    protected CustomList.CustomList productsList;
    protected cn_bottom bottom_1;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind();
        }
    }

    private void Bind()
    {
        // Convert.ToInt32 throws if the shoppage setting is not whole-number text.
        productsList.PageSize = System.Convert.ToInt32(info.info1("", "shoppage"));
    }

    protected void PageChanged(object sender, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
    {
        // The index is set before DataBind so the list shows the requested page of the full
        // result.
        productsList.CurrentPageIndex = e.NewPageIndex;
        string sql = "SELECT proid,proname,proprice1,propic2,typeid FROM DB_Shoppro where protype=0 and visible=true and proisshow=true and proisnew2=true and languages=1";
        sql += " order by proorder";
        System.Data.DataTable products = access.GreatDs(sql).Tables[0];
        productsList.DataSource = products.DefaultView;
        productsList.DataBind();
    }

    public void DataList1_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)
    {
        // Only data items hold Image1; header, footer and separator items are skipped.
        if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem)
        {
            System.Web.UI.WebControls.Image image = (System.Web.UI.WebControls.Image)e.Item.FindControl("Image1");
            // The bound value is taken as relative to the upload folder; a.jpg becomes
            // ../../uploadfile/product/a.jpg.
            image.ImageUrl = "../../uploadfile/product/" + image.ImageUrl;
        }
    }
}
