public partial class cn_news {
    
    /// <summary>
    /// productsList 控件。
    /// </summary>
    protected global::CustomList.CustomList productsList;
    
    /// <summary>
    /// Label1 控件。
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label1;
}
