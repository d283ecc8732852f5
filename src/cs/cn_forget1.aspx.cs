/// <summary>
/// Static page made only of the shared header, menu, side and footer controls.
/// </summary>
public class cn_forget1 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected head head_1;
    protected cn_category category_1;
    protected cn_leftimg leftimg_1;
    protected cn_left_hotpro left_hotpro_1;
    protected cn_bottom bottom_1;

    protected void Page_Load(object sender, System.EventArgs e) {}
}
