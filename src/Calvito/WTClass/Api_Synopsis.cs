/*
 * Serves the per-book synopsis records in t_synopsis. It lists them by t_order, loads one for
 * editing or builds a blank for a chapter, saves, deletes and reorders them, and returns every
 * result as JSON text from Base_Code.Json. Saving a new record takes two steps: an insert creates
 * the row at the next position, and the shared update then fills its fields. ToOrder is internal
 * static and takes the table name, so other API classes can renumber their own tables the same
 * way.
 */
using System;
using Calvito.Base;
using Newtonsoft.Json.Linq;

namespace Calvito.WTClass
{
    public class Api_Synopsis
    {
        //order 为 desc 时倒序
        public string Synopsis_List(string guid, string order)
        {
            // Only the exact value "desc" adds DESC. Any other value, including null or "DESC",
            // sorts ascending. The book guid is passed as @p0.
            return Base_Code.Json(SqliteHelper.Query("SELECT * FROM t_synopsis WHERE bookguid=@p0 ORDER BY t_order" + (order == "desc" ? " DESC" : ""), guid));
        }

        //编辑所给记录，没有时为章节新建一条
        public string Synopsis_Act(string cguid, string guid)
        {
            // An empty or unknown guid finds no row, so a template with an empty guid is returned
            // instead. Synopsis_Save later sees that empty guid and inserts a new row. The
            // template takes its bookguid from the chapter's catalog row and its time at minute
            // precision.
            return Base_Code.Json(SqliteHelper.First("SELECT * FROM t_synopsis WHERE guid=@p0", guid)
                ?? new JObject { ["guid"] = "", ["cguid"] = cguid, ["bookguid"] = (string)SqliteHelper.Scalar("SELECT bookguid FROM t_catalog WHERE guid=@p0", cguid), ["t_time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm") });
        }

        public string Synopsis_Save(string book_guid, string cguid, string t_guid, string t_time, string t_title, string t_content)
        {
            // The insert writes only the guid, the book and the position; the update below fills
            // the rest for new and existing records alike. The position is the book's highest
            // t_order plus one, so a book with orders 1, 2 and 5 gets 6. With no records, IFNULL
            // turns the missing MAX into 0, so the first record gets 1.
            if (string.IsNullOrEmpty(t_guid))
            {
                t_guid = Guid.NewGuid().ToString("N");
                SqliteHelper.Execute("INSERT INTO t_synopsis (guid, bookguid, t_order) SELECT @p0, @p1, IFNULL(MAX(t_order), 0) + 1 FROM t_synopsis WHERE bookguid=@p1", t_guid, book_guid);
            }
            SqliteHelper.Execute("UPDATE t_synopsis SET cguid=@p1, t_time=@p2, t_title=@p3, t_content=@p4 WHERE guid=@p0", t_guid, cguid, t_time, t_title, t_content);
            return Base_Code.Json(t_guid, 0, "保存成功");
        }

        public string Synopsis_Delete(string guid)
        {
            // Deleting leaves a gap in t_order; later inserts still go after the current maximum.
            SqliteHelper.Execute("DELETE FROM t_synopsis WHERE guid=@p0", guid);
            return Base_Code.Json(guid, 0, "删除成功");
        }

        public string Synopsis_ToOrder(string jsondata)
        {
            return ToOrder("t_synopsis", jsondata);
        }

        //页面排好的 guid 数组，依次写入 t_order
        internal static string ToOrder(string table, string jsondata)
        {
            // jsondata must be a JSON array of guid strings, or Parse throws. Each guid's position
            // in the array becomes its t_order, counted from 1: ["a","b","c"] gives a=1, b=2, c=3.
            // The table name is placed into the SQL text as given, and Synopsis_ToOrder passes
            // t_synopsis.
            JArray guids = JArray.Parse(jsondata);
            for (int i = 0; i < guids.Count; i++)
            {
                SqliteHelper.Execute("UPDATE " + table + " SET t_order=@p1 WHERE guid=@p0", (string)guids[i], i + 1);
            }
            // Reports the number of array entries, not the rows changed. Guids that are absent
            // from the table are still counted.
            return Base_Code.Json(guids.Count, 0, "保存成功");
        }
    }
}
