/*
 * Manages setting documents in t_setup, which belong to a novel and hold ordered rules in t_rules.
 * Templates in t_template list default rule names as comma-separated t_items. Setup_Save either
 * renames an existing document or creates one, seeding its rules from the template chosen by
 * charflag through Setup_Act_Save. Rules are reordered through Api_Novel.Move, scoped by docguid.
 */
using System;
using Calvito.Base;
using Newtonsoft.Json.Linq;

namespace Calvito.WTClass
{
    public class Api_Setup
    {
        //设定文档连同其条目
        internal static JObject WithRules(JObject doc)
        {
            if (doc != null)
            {
                // The rules array is attached to the same object, so an unknown document stays
                // null.
                doc["rules"] = JArray.FromObject(SqliteHelper.Query("SELECT * FROM t_rules WHERE docguid=@p0 ORDER BY t_order", (string)doc["guid"]));
            }
            return doc;
        }

        public string SetupGroup_Edit(string guid)
        {
            return Base_Code.Json(WithRules(SqliteHelper.First("SELECT * FROM t_setup WHERE guid=@p0", guid)));
        }

        //编辑所给条目，没有时为文档新建一条
        public string Setup_Act(string guid, string docguid, string bookguid)
        {
            return Base_Code.Json(SqliteHelper.First("SELECT * FROM t_rules WHERE guid=@p0", guid) ?? new JObject { ["guid"] = "", ["docguid"] = docguid, ["bookguid"] = bookguid });
        }

        public string Setup_Act_Save(string bookguid, string docguid, string guid, string tname, string tcontent)
        {
            if (string.IsNullOrEmpty(guid))
            {
                guid = Guid.NewGuid().ToString("N");
                // A new rule is appended within its document at max t_order + 1 (or 1 for the
                // first); the update below then fills its name and content.
                SqliteHelper.Execute("INSERT INTO t_rules (guid, docguid, bookguid, t_order) SELECT @p0, @p1, @p2, IFNULL(MAX(t_order), 0) + 1 FROM t_rules WHERE docguid=@p1", guid, docguid, bookguid);
            }
            SqliteHelper.Execute("UPDATE t_rules SET t_name=@p1, t_content=@p2 WHERE guid=@p0", guid, tname, tcontent);
            return Base_Code.Json(guid, 0, "保存成功");
        }

        //guid 为设定文档时改名；为小说时新建文档，按种类 charflag 的模板带上条目
        public string Setup_Save(string guid, string tname, string charflag)
        {
            // The affected-row count decides the branch. One row changed means guid named a
            // document; zero means guid is taken as the novel and a new document is created.
            if (SqliteHelper.Execute("UPDATE t_setup SET t_name=@p1, t_charflag=@p2 WHERE guid=@p0", guid, tname, charflag) > 0)
            {
                return Base_Code.Json(guid, 0, "保存成功");
            }
            string doc = Guid.NewGuid().ToString("N");
            SqliteHelper.Execute("INSERT INTO t_setup (guid, bookguid, t_name, t_charflag, t_order) SELECT @p0, @p1, @p2, @p3, IFNULL(MAX(t_order), 0) + 1 FROM t_setup WHERE bookguid=@p1", doc, guid, tname, charflag);
            // A missing template gives no rules. For example, t_items 'a, b,,c' seeds rules a, b
            // and c in that order, with the empty entry skipped and spaces trimmed.
            foreach (string item in ((string)SqliteHelper.Scalar("SELECT t_items FROM t_template WHERE guid=@p0", charflag) ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The arguments are (bookguid, docguid, ...), so guid here is the novel and doc is
                // the new document.
                Setup_Act_Save(guid, doc, "", item.Trim(), "");
            }
            return Base_Code.Json(doc, 0, "添加成功");
        }

        //模板列表；给了 guid 时只列这一个
        public string Setup_Template(string guid)
        {
            // An empty or null guid lists all templates in insertion order.
            return Base_Code.Json(SqliteHelper.Query("SELECT * FROM t_template WHERE @p0='' OR guid=@p0 ORDER BY rowid", guid ?? ""));
        }

        //表单 JSON {guid, t_name, t_items}
        public string Setup_Template_Save(string formdata)
        {
            JObject form = JObject.Parse(formdata);
            string guid = string.IsNullOrEmpty((string)form["guid"]) ? Guid.NewGuid().ToString("N") : (string)form["guid"];
            SqliteHelper.Execute("INSERT OR REPLACE INTO t_template (guid, t_name, t_items) VALUES (@p0, @p1, @p2)", guid, (string)form["t_name"], (string)form["t_items"]);
            return Base_Code.Json(guid, 0, "保存成功");
        }

        public string Show_Rules(string guid)
        {
            return Base_Code.Json(SqliteHelper.Query("SELECT * FROM t_rules WHERE docguid=@p0 ORDER BY t_order", guid));
        }

        public string Rules_Del(string guid)
        {
            SqliteHelper.Execute("DELETE FROM t_rules WHERE guid=@p0", guid);
            return Base_Code.Json(guid, 0, "删除成功");
        }

        /// <summary>
        /// docid is not used; the scope comes from the rule's own docguid.
        /// </summary>
        public string Rules_Order(string docid, string guid, string flag)
        {
            return Api_Novel.Move("t_rules", "docguid", guid, flag);
        }
    }
}
