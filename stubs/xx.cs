// Stand-in for xx, the maker's helper library: getds runs the given SQL on the stand-in SQLite
// database (connection string "Model" in the program's config), after rewriting the few T-SQL
// forms the module's queries use; GetMD5 hashes through the framework's MD5.
using System.Configuration;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace xx.SqlData
{
    public static class SqlQuery
    {
        public static DataSet getds(string sql)
        {
            DataSet ds = new DataSet();
            using (SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["Model"].ConnectionString))
            using (SqliteDataAdapter da = new SqliteDataAdapter(ToSqlite(sql), conn))
            {
                da.Fill(ds);
            }
            return ds;
        }

        /// <summary>Rewrites the T-SQL forms the module uses into SQLite's.</summary>
        public static string ToSqlite(string sql)
        {
            const RegexOptions opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            sql = Regex.Replace(sql, @"\s*with\s*\(\s*nolock\s*\)", "", opt);
            // T-SQL runs statements that stand one after another; SQLite needs a ';' between them.
            sql = Regex.Replace(sql, @"(?<=\S\s*)^(\s*)(select|drop)\b", ";$1$2", opt | RegexOptions.Multiline);
            sql = Regex.Replace(sql, @"\bselect\b((?:(?!\bselect\b).)*?)\binto\s+#(\w+)\s+from\b", "create temp table $2 as select$1 from", opt);
            sql = Regex.Replace(sql, @"#(\w+)", "$1");
            return Regex.Replace(sql, @"datediff\s*\(\s*day\s*,([^,()]+),([^,()]+)\)",
                "cast(julianday(date($2)) - julianday(date($1)) as integer)", opt);
        }
    }
}

namespace xx.Md5
{
    public static class x
    {
        public static string GetMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
