/*
 * Manages novels in t_book. Move swaps t_order with the nearest neighbour and also serves
 * Api_Setup's rules, optionally limited by a scope column. Book_Del clears the novel's history,
 * chapter text and catalog rows before deleting the book row.
 */
using System;
using System.IO;
using System.Net;
using Calvito.Base;
using Newtonsoft.Json.Linq;

namespace Calvito.WTClass
{
    public class Api_Novel
    {
        public string Novel_List()
        {
            return Base_Code.Json(SqliteHelper.Query("SELECT * FROM t_book ORDER BY t_order"));
        }

        public string Book_Edit(string guid)
        {
            return Base_Code.Json(SqliteHelper.First("SELECT * FROM t_book WHERE guid=@p0", guid));
        }

        //表单 JSON：无 guid 新增，否则修改
        public string Book_Save(string formdata)
        {
            JObject form = JObject.Parse(formdata);
            string guid = (string)form["guid"];
            if (string.IsNullOrEmpty(guid))
            {
                guid = Guid.NewGuid().ToString("N");
                // New novels go to the end of the list (max t_order + 1, or 1 for the first); the
                // update below then fills the form fields for both new and existing rows.
                SqliteHelper.Execute("INSERT INTO t_book (guid, t_order, t_time) VALUES (@p0, (SELECT IFNULL(MAX(t_order), 0) + 1 FROM t_book), datetime('now', 'localtime'))", guid);
            }
            SqliteHelper.Execute("UPDATE t_book SET t_title=@p1, t_cover=@p2, t_intro=@p3 WHERE guid=@p0", guid, (string)form["t_title"], (string)form["t_cover"], (string)form["t_intro"]);
            return Base_Code.Json(guid, 0, "保存成功");
        }

        public string Book_Order(string guid, string flag)
        {
            return Move("t_book", null, guid, flag);
        }

        //flag 1 上移，2 下移：与 scope 列相同的相邻行交换 t_order
        internal static string Move(string table, string scope, string guid, string flag)
        {
            JObject row = SqliteHelper.First("SELECT * FROM " + table + " WHERE guid=@p0", guid);
            // With a scope, only neighbours that share the row's scope value qualify, such as
            // rules of one document. Without a scope, @p1 is bound as NULL and is unused.
            string filter = scope == null ? "" : " AND " + scope + "=@p1";
            // Moving up takes the nearest smaller t_order, moving down the nearest larger; with
            // orders 1, 3 and 7, moving 3 up swaps it with 1. An unknown guid also ends in the
            // boundary fail reply.
            JObject next = row == null ? null : SqliteHelper.First("SELECT * FROM " + table + (flag == "1"
                ? " WHERE t_order<@p0" + filter + " ORDER BY t_order DESC"
                : " WHERE t_order>@p0" + filter + " ORDER BY t_order"), (long)row["t_order"], scope == null ? null : (string)row[scope]);
            if (next == null)
            {
                return Base_Code.Fail(flag == "1" ? "已经是第一个" : "已经是最后一个");
            }
            SqliteHelper.Execute("UPDATE " + table + " SET t_order=@p1 WHERE guid=@p0; UPDATE " + table + " SET t_order=@p3 WHERE guid=@p2",
                guid, (long)next["t_order"], (string)next["guid"], (long)row["t_order"]);
            return Base_Code.Json(guid);
        }

        //正文区的卷与章节及正文，按目录顺序
        public string Book_Preview(string guid)
        {
            return Base_Code.Json(new
            {
                book = SqliteHelper.First("SELECT * FROM t_book WHERE guid=@p0", guid),
                catalog = Api_Catalog.Entries(guid, "1", "", "")
            });
        }

        public string Book_Del(string t_guid)
        {
            SqliteHelper.Execute("DELETE FROM t_history WHERE cguid IN (SELECT guid FROM t_catalog WHERE bookguid=@p0); DELETE FROM t_topic WHERE guid IN (SELECT guid FROM t_catalog WHERE bookguid=@p0); DELETE FROM t_catalog WHERE bookguid=@p0; DELETE FROM t_book WHERE guid=@p0", t_guid);
            return Base_Code.Json(t_guid, 0, "删除成功");
        }

        //图片路径或超链接：复制到 data/images 下，返回 base64 的 data URL
        public string CoverLoadPic(string pic_data)
        {
            try
            {
                // A value starting with http is downloaded; anything else is read as a local path.
                byte[] bytes = pic_data.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? new WebClient().DownloadData(pic_data) : File.ReadAllBytes(pic_data);
                // The extension comes from the part before any query string and is lowercased; for
                // example, a.JPG?s=1 gives jpg, which is reported as image/jpeg.
                string ext = Path.GetExtension(pic_data.Split('?')[0]).TrimStart('.').ToLower();
                string dir = Path.Combine(Base_Code.RootPath, "data", "images");
                Directory.CreateDirectory(dir);
                // The copy is saved under a new random name, while the returned data URL is built
                // from the bytes already in memory.
                File.WriteAllBytes(Path.Combine(dir, Guid.NewGuid().ToString("N") + "." + ext), bytes);
                return Base_Code.Json("data:image/" + (ext == "jpg" ? "jpeg" : ext) + ";base64," + Convert.ToBase64String(bytes));
            }
            catch (Exception ex)
            {
                return Base_Code.Fail("图片读取失败：" + ex.Message);
            }
        }
    }
}
