/*
 * Classes behind the site's user controls, most of them empty. On load, cn_category builds two
 * HTML strings: links to the top-level product categories and, for attributes 1, 2, 3, 4 and 7, a
 * heading followed by links to each value. cn_search reuses the same category query and attribute
 * lookups to fill the option lists of a search form.
 */
using System;
using System.Data;
using System.Web.UI;

//用户控件 www/cn/controls/*.ascx 的类

public class head : UserControl
{
}

//产品类别与属性菜单
public class cn_category : UserControl
{
    //手机类别：最上级类别，价格表（267）与配件（268）除外
    public const string classsql = "select classid,classname from DB_Productclass where parentid=0 and classid<>267 and classid<>268 and visible=true order by classorder";
    public string classmsg = "";
    public string shuxinmsg = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        foreach (DataRow dr in access.GreatDs(classsql).Tables[0].Rows)
        {
            classmsg += "<li><a href='products_category.aspx?typeid=" + dr["classid"].ToString() + "'>" + dr["classname"].ToString() + "</a></li>";
        }
        // Indexed by attribute id minus one; entries 5 and 6 stay empty because the loop never
        // uses those ids.
        string[] names = { "价格区间", "外观设计", "相机像素", "网络制式", "", "", "操作系统" };
        foreach (int id in new int[] { 1, 2, 3, 4, 7 })
        {
            shuxinmsg += "<h3>" + names[id - 1] + "</h3><ul>";
            foreach (DataRow dr in shuxin(id).Rows)
            {
                // The attribute id goes into the parameter name, so attribute 3 with value 12
                // links to products_category.aspx?xin3id=12.
                shuxinmsg += "<li><a href='products_category.aspx?xin" + id + "id=" + dr["shuxinvalueid"].ToString() + "'>" + dr["shuxinname"].ToString() + "</a></li>";
            }
            shuxinmsg += "</ul>";
        }
    }

    //第 id 项属性（对应 DB_Shoppro.parameter_id）的取值
    public static DataTable shuxin(int id)
    {
        // Ordering by shuxinorder gives the menu and the search form the same value order.
        return access.GreatDs("select shuxinvalueid,shuxinname from DB_Shuxinvalue where shuxinid=" + id + " order by shuxinorder").Tables[0];
    }
}

//搜索表单，提交到 products_serach.aspx
public class cn_search : UserControl
{
    public string classes = "";
    public string prices = "";
    public string cameras = "";
    public string networks = "";
    public string rings = "";
    public string screens = "";
    public string systems = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        classes = options(access.GreatDs(cn_category.classsql).Tables[0]);
        prices = options(cn_category.shuxin(1));
        cameras = options(cn_category.shuxin(3));
        networks = options(cn_category.shuxin(4));
        // Unlike the menu, the form skips attribute 2 and adds attributes 5 and 6.
        rings = options(cn_category.shuxin(5));
        screens = options(cn_category.shuxin(6));
        systems = options(cn_category.shuxin(7));
    }

    private static string options(DataTable dt)
    {
        string str = "";
        foreach (DataRow dr in dt.Rows)
        {
            // Column 0 becomes the option value and column 1 its text, which is why both queries
            // select the id first.
            str += "<option value='" + dr[0].ToString() + "'>" + dr[1].ToString() + "</option>";
        }
        return str;
    }
}

public class cn_leftimg : UserControl
{
}

public class cn_left_text : UserControl
{
}

public class cn_left_hotpro : UserControl
{
}

public class cn_banner : UserControl
{
}

public class cn_bottom : UserControl
{
}
