/*
 * Each call opens a new connection to data/andtowrite.db3, binds its arguments in order as @p0,
 * @p1 and so on, and runs one action through Run. It then disposes everything, so no connection or
 * transaction lasts between calls. When the database file does not exist yet, Open creates its
 * folder and runs andtowrite.sql on the new connection first. Query, First, Execute and Scalar
 * differ only in how they read the command's result.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace Calvito.Base
{
    //数据库 data/andtowrite.db3 的唯一数据助手，参数依次为 @p0、@p1…
    public static class SqliteHelper
    {
        public static string DbFile => Path.Combine(Base_Code.RootPath, "data", "andtowrite.db3");

        private static SqliteConnection Open()
        {
            // This is checked before opening, because opening creates the file; afterwards this
            // flag is the only sign that the schema script still has to run.
            bool fresh = !File.Exists(DbFile);
            Directory.CreateDirectory(Path.GetDirectoryName(DbFile));
            SqliteConnection conn = new SqliteConnection("Data Source=" + DbFile);
            conn.Open();
            if (fresh)
            {
                using (SqliteCommand schema = new SqliteCommand(File.ReadAllText(Path.Combine(Base_Code.RootPath, "andtowrite.sql")), conn))
                {
                    schema.ExecuteNonQuery();
                }
            }
            return conn;
        }

        private static T Run<T>(Func<SqliteCommand, T> action, string sql, object[] args)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++)
                {
                    // Null becomes DBNull so the statement sees NULL; for example, args ("x",
                    // null) bind @p0 to 'x' and @p1 to NULL.
                    cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                }
                return action(cmd);
            }
        }

        public static DataTable Query(string sql, params object[] args)
        {
            return Run(cmd =>
            {
                DataTable table = new DataTable();
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
                return table;
            }, sql, args);
        }

        //第一行，没有时为 null
        public static JObject First(string sql, params object[] args)
        {
            return (JObject)JArray.FromObject(Query(sql, args)).FirstOrDefault();
        }

        public static int Execute(string sql, params object[] args)
        {
            return Run(cmd => cmd.ExecuteNonQuery(), sql, args);
        }

        public static object Scalar(string sql, params object[] args)
        {
            return Run(cmd => cmd.ExecuteScalar(), sql, args);
        }
    }
}
