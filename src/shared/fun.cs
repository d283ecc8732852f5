/*
 * Small helpers for pages: they look up settings and class text through access, cut strings short
 * and make random codes.
 */
using System;
using System.Data;

public class fun
{
    //首页显示的广告图片组（DB_Flash.modelid）
    public static string banner(string path)
    {
        return info.info1(path, "modelid");
    }

    public static string Left(string str, int length)
    {
        // A str no longer than length comes back unchanged; a null str throws.
        return str.Length > length ? str.Substring(0, length) : str;
    }

    //栏目信息：what 为 "1" 取名称，"2" 取内容
    public static string menuinfo(string path, string classid, string what, string lang)
    {
        DataTable dt = access.GreatDs("select classname,classcontent from DB_Class where classid=" + classid + "").Tables[0];
        if (dt.Rows.Count == 0)
        {
            return "";
        }
        return dt.Rows[0][what == "1" ? "classname" : "classcontent"].ToString();
    }

    public static string GetGuidRandom(int length)
    {
        // The N format gives 32 hex digits, so any length over 32 throws.
        return Guid.NewGuid().ToString("N").Substring(0, length);
    }
}
