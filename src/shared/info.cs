/*
 * Reads the caller-named DB_Shopconfig column from the first row, or returns empty.
 */
using System.Data;

//商城设置（DB_Shopconfig）
public class info
{
    public static string info1(string path, string name)
    {
        DataTable dt = access.GreatDs("select top 1 " + name + " from DB_Shopconfig").Tables[0];
        return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
    }
}
