/*
 * Helpers for quoting SQL text, reading and writing cookies, collecting a class id together with
 * all its descendants, and finding the next free id. The two class-list methods differ only in the
 * table that classlist walks.
 */
using System;
using System.Data;
using System.Web;

//字符串、Cookie 与类别、编号的公共方法
public class re
{
    public static string replace(string str)
    {
        // Doubles single quotes so the text fits inside a quoted SQL literal; null becomes an
        // empty string.
        return str == null ? "" : str.Replace("'", "''");
    }

    public static string ReadCookie(string name)
    {
        HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
        return cookie == null ? null : cookie.Value;
    }

    public static void WriteCookie(string name, string value, int days)
    {
        HttpCookie cookie = new HttpCookie(name, value);
        cookie.Expires = DateTime.Now.AddDays(days);
        HttpContext.Current.Response.Cookies.Add(cookie);
        //同一请求中随后的 ReadCookie 也读到新值（ASP.NET 如此，Mono 不会）
        HttpContext.Current.Request.Cookies.Set(cookie);
    }

    //产品类别及其全部下级类别，如 "3,5,6"
    public static string returntype(string ids, string parentid, string lang)
    {
        return classlist("DB_Productclass", ids, parentid);
    }

    //新闻类别及其全部下级类别
    public static string returnnewstype(string ids, string parentid, string lang)
    {
        return classlist("DB_Newsclass", ids, parentid);
    }

    private static string classlist(string table, string ids, string parentid)
    {
        DataTable dt = access.GreatDs("select classid from " + table + " where parentid=" + parentid + "").Tables[0];
        foreach (DataRow dr in dt.Rows)
        {
            // The walk is depth-first, so a child comes before its own children: starting from
            // "3", where class 5 has child 9 and class 6 has none, the result is "3,5,9,6".
            ids = classlist(table, ids + "," + dr["classid"].ToString(), dr["classid"].ToString());
        }
        return ids;
    }

    //下一个可用编号
    public static string maxid(string path, string table, string column)
    {
        DataTable dt = access.GreatDs("select max(" + column + ") from " + table + "").Tables[0];
        // max returns DBNull on an empty table, so numbering starts at 1; otherwise the result is
        // max plus one, so 41 gives "42".
        return dt.Rows[0][0] == DBNull.Value ? "1" : Convert.ToString(Convert.ToInt64(dt.Rows[0][0]) + 1);
    }
}
