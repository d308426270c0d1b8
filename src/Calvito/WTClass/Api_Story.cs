/*
 * Manages a story board: one graph per outid with a generated docid. Its nodes are a novel's
 * characters or place documents, and its edges are named relations. Story_TreeData supplies the
 * candidates, Data_Int makes sure the board row exists, and ThinlinkJson reads the graph. The node
 * and link methods change it one row at a time, while Story_AllSaver replaces it wholesale from
 * the shape ThinlinkJson returns.
 */
using System;
using System.Data;
using Calvito.Base;
using Newtonsoft.Json.Linq;

namespace Calvito.WTClass
{
    public class Api_Story
    {
        //左侧树：小说的角色与地点（种类为地点的设定文档）
        public class Story_Info
        {
            public DataTable characters;
            public DataTable places;
        }

        public static Story_Info Story_TreeData(string sid)
        {
            return new Story_Info
            {
                characters = SqliteHelper.Query("SELECT CAST(id AS TEXT) AS id, t_name AS name FROM t_character WHERE bookguid=@p0 ORDER BY id", sid),
                places = SqliteHelper.Query("SELECT guid AS id, t_name AS name FROM t_setup WHERE bookguid=@p0 AND t_charflag='2' ORDER BY t_order", sid)
            };
        }

        //没有故事板时新建
        public string Data_Int(string outid)
        {
            // If the insert conflicts with a key, OR IGNORE keeps the stored row, and the reply
            // reads whatever row outid has; the new guid is used only when a row is actually
            // inserted.
            SqliteHelper.Execute("INSERT OR IGNORE INTO t_story (docid, outid, t_time) VALUES (@p1, @p0, datetime('now', 'localtime'))", outid, Guid.NewGuid().ToString("N"));
            return Base_Code.Json(SqliteHelper.First("SELECT * FROM t_story WHERE outid=@p0", outid));
        }

        //图的数据：{docid, nodes: [{id, name, top, left}], links: [{source, target, name}]}
        public string ThinlinkJson(string outid)
        {
            // Casting with as gives null both for a missing board and for a non-text docid, and
            // either case returns the fail reply.
            string docid = SqliteHelper.Scalar("SELECT docid FROM t_story WHERE outid=@p0", outid) as string;
            return docid == null ? Base_Code.Fail("故事板不存在") : Base_Code.Json(new
            {
                docid,
                nodes = SqliteHelper.Query("SELECT treeid AS id, t_name AS name, t_top AS top, t_left AS left FROM t_story_node WHERE docid=@p0 ORDER BY rowid", docid),
                links = SqliteHelper.Query("SELECT sourceid AS source, targetid AS target, t_name AS name FROM t_story_link WHERE docid=@p0 ORDER BY rowid", docid)
            });
        }

        /// <summary>
        /// Turns an affected-row count into a reply: any positive count succeeds with that count as
        /// data, and zero gives the fail reply with the given message.
        /// </summary>
        private static string Done(int changed, string fail)
        {
            return changed > 0 ? Base_Code.Json(changed, 0, "成功") : Base_Code.Fail(fail);
        }

        public string Story_NodeAdd(string docid, string treeid, string inttop, string intleft)
        {
            // The name is looked up first among characters by text id, then among setup documents
            // by guid; an id matching neither stores a NULL name. An ignored duplicate inserts
            // nothing and so becomes the fail reply.
            return Done(SqliteHelper.Execute("INSERT OR IGNORE INTO t_story_node (docid, treeid, t_name, t_top, t_left)"
                + " VALUES (@p0, @p1, IFNULL((SELECT t_name FROM t_character WHERE CAST(id AS TEXT)=@p1), (SELECT t_name FROM t_setup WHERE guid=@p1)), @p2, @p3)", docid, treeid, inttop, intleft), "节点已在故事板上");
        }

        public string Story_NodeEdit(string treeid, string nodename, string inttop, string intleft)
        {
            // Rows are matched by treeid alone, without docid.
            return Done(SqliteHelper.Execute("UPDATE t_story_node SET t_name=@p1, t_top=@p2, t_left=@p3 WHERE treeid=@p0", treeid, nodename, inttop, intleft), "节点不存在");
        }

        public string Story_NodeDel(string docid, string sourceId)
        {
            // Links that start or end at the node are deleted first, so no link is left pointing
            // at a removed node.
            return Done(SqliteHelper.Execute("DELETE FROM t_story_link WHERE docid=@p0 AND (sourceid=@p1 OR targetid=@p1); DELETE FROM t_story_node WHERE docid=@p0 AND treeid=@p1", docid, sourceId), "节点不存在");
        }

        public string Story_NodeSaver(string t_cid, string t_ctop, string t_cleft)
        {
            return Done(SqliteHelper.Execute("UPDATE t_story_node SET t_top=@p1, t_left=@p2 WHERE treeid=@p0", t_cid, t_ctop, t_cleft), "节点不存在");
        }

        public string Story_LinksAdd(string docid, string sourceId, string targetId)
        {
            return Done(SqliteHelper.Execute("INSERT OR IGNORE INTO t_story_link (docid, sourceid, targetid, t_name) VALUES (@p0, @p1, @p2, '')", docid, sourceId, targetId), "关系已存在");
        }

        public string Story_LinksEdit(string linkname, string docid, string sourceId, string targetId)
        {
            return Done(SqliteHelper.Execute("UPDATE t_story_link SET t_name=@p0 WHERE docid=@p1 AND sourceid=@p2 AND targetid=@p3", linkname, docid, sourceId, targetId), "关系不存在");
        }

        public string Story_LinksDel(string docid, string sourceId, string targetId)
        {
            return Done(SqliteHelper.Execute("DELETE FROM t_story_link WHERE docid=@p0 AND sourceid=@p1 AND targetid=@p2", docid, sourceId, targetId), "关系不存在");
        }

        public string Story_LinksAllDel(string docid)
        {
            // Returns the number of links removed, and succeeds even when that number is zero.
            return Base_Code.Json(SqliteHelper.Execute("DELETE FROM t_story_link WHERE docid=@p0", docid), 0, "已清空");
        }

        //关系是否存在及其名称
        public string Story_Links_Check(string docid, string sourceId, string targetId)
        {
            object name = SqliteHelper.Scalar("SELECT t_name FROM t_story_link WHERE docid=@p0 AND sourceid=@p1 AND targetid=@p2", docid, sourceId, targetId);
            // No matching row gives null, so exists is false; a link just added by Story_LinksAdd
            // returns its empty name.
            return Base_Code.Json(new { exists = name != null, name = name as string });
        }

        //按 ThinlinkJson 的格式保存整个故事板
        public string Story_AllSaver(string json_data)
        {
            JObject board = JObject.Parse(json_data);
            string docid = (string)board["docid"];
            // Both tables are cleared for this board first, so nodes and links absent from the
            // JSON are dropped.
            SqliteHelper.Execute("DELETE FROM t_story_link WHERE docid=@p0; DELETE FROM t_story_node WHERE docid=@p0", docid);
            foreach (JToken node in board["nodes"])
            {
                // top and left are read as nullable ints, so a missing coordinate is stored as
                // NULL.
                SqliteHelper.Execute("INSERT OR REPLACE INTO t_story_node (docid, treeid, t_name, t_top, t_left) VALUES (@p0, @p1, @p2, @p3, @p4)", docid, (string)node["id"], (string)node["name"], (int?)node["top"], (int?)node["left"]);
            }
            foreach (JToken link in board["links"])
            {
                SqliteHelper.Execute("INSERT OR REPLACE INTO t_story_link (docid, sourceid, targetid, t_name) VALUES (@p0, @p1, @p2, @p3)", docid, (string)link["source"], (string)link["target"], (string)link["name"]);
            }
            return Base_Code.Json(docid, 0, "保存成功");
        }
    }
}
