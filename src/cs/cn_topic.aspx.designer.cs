public partial class cn_topic {
    
    /// <summary>
    /// productsList 控件。
    /// </summary>
    protected global::CustomList.CustomList productsList;
}
