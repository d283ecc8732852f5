namespace ASP
{
    //www/Global.asax 继承的应用程序类
    public class global_asax : System.Web.HttpApplication
    {
    }
}
