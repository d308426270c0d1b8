/*
 * Manages inspiration notes in t_afflatus. Each note is tied to a chapter or a novel through
 * cguid, and always to the novel through bookguid, so listing by a novel guid also returns notes
 * filed under its chapters.
 */
using System;
using Calvito.Base;
using Newtonsoft.Json.Linq;

namespace Calvito.WTClass
{
    public class Api_Afflatus
    {
        //章节或小说的灵感
        public string Afflatus_List(string guid)
        {
            return Base_Code.Json(SqliteHelper.Query("SELECT * FROM t_afflatus WHERE cguid=@p0 OR bookguid=@p0 ORDER BY t_order", guid));
        }

        public string Afflatus_Act(string docguid, string guid)
        {
            // An unknown or empty guid gives a blank note with an empty guid bound to docguid, so
            // saving it later takes the insert branch.
            return Base_Code.Json(SqliteHelper.First("SELECT * FROM t_afflatus WHERE guid=@p0", guid) ?? new JObject { ["guid"] = "", ["cguid"] = docguid, ["t_type"] = "", ["t_content"] = "" });
        }

        //cguid 为章节时记下其小说，为小说时就是它
        public string Afflatus_Save(string cguid, string t_guid, string type, string t_content)
        {
            if (string.IsNullOrEmpty(t_guid))
            {
                t_guid = Guid.NewGuid().ToString("N");
                // Inserts only the keys and the next t_order in the novel (max + 1, or 1 for its
                // first note); the update below then fills type and content for new and existing
                // notes alike.
                SqliteHelper.Execute("INSERT INTO t_afflatus (guid, cguid, bookguid, t_time, t_order) SELECT @p0, @p1, @p2, datetime('now', 'localtime'), IFNULL(MAX(t_order), 0) + 1 FROM t_afflatus WHERE bookguid=@p2",
                    t_guid, cguid, (string)SqliteHelper.Scalar("SELECT bookguid FROM t_catalog WHERE guid=@p0", cguid) ?? cguid);
            }
            SqliteHelper.Execute("UPDATE t_afflatus SET t_type=@p1, t_content=@p2 WHERE guid=@p0", t_guid, type, t_content);
            return Base_Code.Json(t_guid, 0, "保存成功");
        }

        public string Afflatus_Delete(string guid)
        {
            SqliteHelper.Execute("DELETE FROM t_afflatus WHERE guid=@p0", guid);
            return Base_Code.Json(guid, 0, "删除成功");
        }

        public string Afflatus_ToOrder(string jsondata)
        {
            return Api_Synopsis.ToOrder("t_afflatus", jsondata);
        }
    }
}
