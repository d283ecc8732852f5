public partial class cn_messages {
    
    /// <summary>
    /// msg_type 控件。
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList msg_type;
}
