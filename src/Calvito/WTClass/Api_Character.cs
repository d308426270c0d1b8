/*
 * Manages character records in t_character, keyed by an integer id and grouped by cid within a
 * novel. Queries accept a novel guid or, when that is empty, a chapter guid that the Book fragment
 * resolves to its novel. Saving inserts a bare row first when the form has no id, then always runs
 * one update for all fields.
 */
using Calvito.Base;
using Newtonsoft.Json.Linq;

namespace Calvito.WTClass
{
    public class Api_Character
    {
        //小说为空时取章节 guid 所在的小说
        private const string Book = "bookguid=IFNULL(NULLIF(@p0, ''), (SELECT bookguid FROM t_catalog WHERE guid=@p1))";

        //按分组 cid、类别 flag（空为不限）与搜索词筛选
        internal static JArray List(string bookguid, string guid, string flag, string cid, string sword)
        {
            // An empty search word turns both patterns into '%%', which matches every row whose
            // name or content is not NULL, so the list is not narrowed.
            return JArray.FromObject(SqliteHelper.Query("SELECT * FROM t_character WHERE " + Book + " AND (@p2='' OR t_flag=@p2) AND (@p3='' OR cid=@p3)"
                + " AND (t_name LIKE '%' || @p4 || '%' OR t_content LIKE '%' || @p4 || '%') ORDER BY id", bookguid ?? "", guid, flag ?? "", cid ?? "", sword ?? ""));
        }

        public string Character_List(string bookguid, string guid, string flag, string cid)
        {
            return Base_Code.Json(List(bookguid, guid, flag, cid, ""));
        }

        //编辑或引用所给角色，没有时为分组新建一个
        public string Characters_Act(string bookguid, string guid, string cid)
        {
            return Base_Code.Json(SqliteHelper.First("SELECT * FROM t_character WHERE id=@p0", guid) ?? new JObject { ["id"] = "", ["bookguid"] = bookguid, ["cid"] = cid });
        }

        //表单 JSON：无 id 新增，否则修改
        public string Characters_Save(string formdata)
        {
            JObject form = JObject.Parse(formdata);
            // The insert and last_insert_rowid run in one command on the same connection, so
            // Scalar returns the new row's id.
            object id = string.IsNullOrEmpty((string)form["id"]) ? SqliteHelper.Scalar("INSERT INTO t_character (bookguid) VALUES (@p0); SELECT last_insert_rowid()", (string)form["bookguid"]) : (string)form["id"];
            SqliteHelper.Execute("UPDATE t_character SET cid=@p1, t_name=@p2, t_flag=@p3, t_pic=@p4, t_content=@p5 WHERE id=@p0",
                id, (string)form["cid"], (string)form["t_name"], (string)form["t_flag"], (string)form["t_pic"], (string)form["t_content"]);
            return Base_Code.Json(id, 0, "保存成功");
        }

        public string Characters_Delete(string id)
        {
            SqliteHelper.Execute("DELETE FROM t_character WHERE id=@p0", id);
            return Base_Code.Json(id, 0, "删除成功");
        }

        //小说的分组及各组人数
        public string Character_Group(string bookguid, string cguid)
        {
            // Groups are ordered by their smallest id, which is the order in which each group
            // received its first character.
            return Base_Code.Json(SqliteHelper.Query("SELECT cid, COUNT(*) AS total FROM t_character WHERE " + Book + " GROUP BY cid ORDER BY MIN(id)", bookguid ?? "", cguid));
        }

        public string Images_Action(string pic_data)
        {
            return new Api_Novel().CoverLoadPic(pic_data);
        }
    }
}
