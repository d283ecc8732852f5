/*
 * Runs SQL on the SQLite file App_Data/shop.db and opens a new connection for each call, disposing
 * it afterwards. GreatDs returns a filled DataSet, and DoSql runs a statement that returns no
 * rows; both pass the text through ToSqlite first.
 */
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using Mono.Data.Sqlite;

//数据库操作：原为 Access 数据库，现为 App_Data/shop.db（SQLite）
public class access
{
    public static DataSet GreatDs(string sql)
    {
        DataSet ds = new DataSet();
        using (SqliteConnection conn = Open())
        {
            new SqliteDataAdapter(ToSqlite(sql), conn).Fill(ds);
        }
        return ds;
    }

    public static void DoSql(string sql)
    {
        using (SqliteConnection conn = Open())
        {
            new SqliteCommand(ToSqlite(sql), conn).ExecuteNonQuery();
        }
    }

    private static SqliteConnection Open()
    {
        SqliteConnection conn = new SqliteConnection("Data Source=" + HttpContext.Current.Server.MapPath("~/App_Data/shop.db"));
        conn.Open();
        return conn;
    }

    //Access 的 select top N ... 在 SQLite 中写作 select ... limit N
    private static string ToSqlite(string sql)
    {
        Match m = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        // For example, select top 1 name from t becomes select name from t limit 1, and the limit
        // is added after any order by.
        return m.Success ? "select " + m.Groups[2].Value + " limit " + m.Groups[1].Value : sql;
    }
}
