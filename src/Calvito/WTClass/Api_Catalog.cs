/*
 * Edits a novel's table of contents in t_catalog. Top-level entries have an empty pguid, chapters
 * under a volume carry that volume's guid, and each chapter owns a t_topic row with the same guid.
 * Entries gives the display order also used by Api_Materials and Api_Novel.
 */
using System;
using System.Data;
using Calvito.Base;
using Newtonsoft.Json.Linq;

namespace Calvito.WTClass
{
    public class Api_Catalog
    {
        //目录顺序：卷按 t_order，其章节紧随其后；mode 区域，thide 显隐（空为全部），torder 为 desc 时倒序
        internal static DataTable Entries(string bookguid, string mode, string thide, string torder)
        {
            // Sort keys are the parent's t_order (or the row's own for top-level rows), then
            // parent before children, then the row's own t_order. For example, a volume at 2 with
            // chapters at 3 and 4 lists as volume, 3, 4. With desc every key reverses, so chapters
            // come before their volume. An empty mode or thide applies no filter.
            string desc = torder == "desc" ? " DESC" : "";
            return SqliteHelper.Query("SELECT c.*, t.t_content, t.t_words FROM t_catalog c LEFT JOIN t_catalog p ON p.guid=c.pguid LEFT JOIN t_topic t ON t.guid=c.guid"
                + " WHERE c.bookguid=@p0 AND (@p1='' OR c.t_mode=@p1) AND (@p2='' OR c.t_hide=@p2)"
                + " ORDER BY IFNULL(p.t_order, c.t_order)" + desc + ", c.pguid<>''" + desc + ", c.t_order" + desc, bookguid, mode ?? "", thide ?? "");
        }

        public string Catalog_List(string bookguid, string mode, string thide, string torder)
        {
            return Base_Code.Json(Entries(bookguid, mode, thide, torder));
        }

        public string Catalog_ByBook(string bookguid, string mode)
        {
            return Base_Code.Json(Entries(bookguid, mode, "", ""));
        }

        public string Catalog_Edit(string guid)
        {
            return Base_Code.Json(SqliteHelper.First("SELECT * FROM t_catalog WHERE guid=@p0", guid));
        }

        public string Catalog_Save(string guid, string tname)
        {
            SqliteHelper.Execute("UPDATE t_catalog SET t_name=@p1 WHERE guid=@p0", guid, tname);
            return Base_Code.Json(guid, 0, "保存成功");
        }

        //flag 1 卷 2 章；mode 1 在所给条目之前，2 之后，3 其内（卷末）；没有所给条目时加在末尾
        public string Catalog_Add(string flag, string mode, string bookguid, string catalog_guid)
        {
            JObject at = SqliteHelper.First("SELECT * FROM t_catalog WHERE guid=@p0", catalog_guid);
            string pguid = "";
            if (at != null && flag == "2")
            {
                // Placed inside or after a volume, the chapter becomes its child; placed next to a
                // chapter, or before a volume, it takes that entry's parent.
                pguid = (string)at["t_flag"] == "1" && mode != "1" ? (string)at["guid"] : (string)at["pguid"];
            }
            // Before uses the entry's t_order and after adds 1: after an entry at 5 gives 6, and
            // rows at 6 or more shift up first. Inside, or with no entry, the order stays null, so
            // the shift matches no rows and the insert takes the book's max + 1.
            object order = at == null || mode == "3" ? null : (long)at["t_order"] + (mode == "2" ? 1 : 0);
            string guid = Guid.NewGuid().ToString("N");
            SqliteHelper.Execute("UPDATE t_catalog SET t_order=t_order+1 WHERE bookguid=@p0 AND t_order>=@p1;"
                + " INSERT INTO t_catalog (guid, bookguid, pguid, t_name, t_flag, t_mode, t_order) VALUES (@p2, @p0, @p3, @p4, @p5, IFNULL(@p6, '1'), IFNULL(@p1, (SELECT IFNULL(MAX(t_order), 0) + 1 FROM t_catalog WHERE bookguid=@p0)));"
                + " INSERT INTO t_topic (guid, t_time) SELECT @p2, datetime('now', 'localtime') WHERE @p5='2'",
                bookguid, order, guid, pguid, flag == "1" ? "新建卷" : "新建章节", flag, (string)at?["t_mode"]);
            return Catalog_Edit(guid);
        }

        //删除条目及其章节与正文
        public string Catalog_Del(string t_guid)
        {
            // History and text are deleted first because their subqueries find chapter guids in
            // t_catalog, which must still hold those rows.
            SqliteHelper.Execute("DELETE FROM t_history WHERE cguid IN (SELECT guid FROM t_catalog WHERE guid=@p0 OR pguid=@p0); DELETE FROM t_topic WHERE guid IN (SELECT guid FROM t_catalog WHERE guid=@p0 OR pguid=@p0); DELETE FROM t_catalog WHERE guid=@p0 OR pguid=@p0", t_guid);
            return Base_Code.Json(t_guid, 0, "删除成功");
        }

        //页面拖拽后的顺序：[{guid, pguid}, …]
        public string Catalog_DragOrder(string formdata)
        {
            JArray items = JArray.Parse(formdata);
            for (int i = 0; i < items.Count; i++)
            {
                // Entries are renumbered from 1 in array order. A missing pguid keeps the current
                // parent, while an empty one moves the entry to top level.
                SqliteHelper.Execute("UPDATE t_catalog SET t_order=@p1, pguid=IFNULL(@p2, pguid) WHERE guid=@p0", (string)items[i]["guid"], i + 1, (string)items[i]["pguid"]);
            }
            return Base_Code.Json(items.Count, 0, "保存成功");
        }

        //flag 1 切换显隐，2 移入/移出正文区；卷连同其章节
        public string Catalog_Action(string flag, string guid)
        {
            // Applies to the entry and its direct children; t_hide flips between 0 and 1, and
            // t_mode between '1' and '2'.
            SqliteHelper.Execute(flag == "1"
                ? "UPDATE t_catalog SET t_hide=1-t_hide WHERE guid=@p0 OR pguid=@p0"
                : "UPDATE t_catalog SET t_mode=CASE t_mode WHEN '1' THEN '2' ELSE '1' END WHERE guid=@p0 OR pguid=@p0", guid);
            return Catalog_Edit(guid);
        }
    }
}
