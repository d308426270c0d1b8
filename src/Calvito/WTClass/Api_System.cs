/*
 * Backs the settings screen. It reads and writes the single configuration row in t_config, keeps
 * an installation id in that row, maintains the sensitive-word list in t_sensitive, and manages a
 * lock-screen password. The password is stored only as a SHA-256 hex string from Hash. The reset
 * code is also a Hash of the installation id from AppUid, so it stays the same once the id exists.
 * Public methods return JSON text from Base_Code.Json, or Base_Code.Fail when input is refused.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Calvito.Base;
using Newtonsoft.Json.Linq;

namespace Calvito.WTClass
{
    public class Api_System
    {
        //配置行；数据库无法读取时返回 null
        public DataRow System_DataRow()
        {
            // Any exception, such as an unreadable database or a missing table, ends the same way
            // as an empty table: null.
            try
            {
                DataTable table = SqliteHelper.Query("SELECT * FROM t_config LIMIT 1");
                return table.Rows.Count > 0 ? table.Rows[0] : null;
            }
            catch
            {
                return null;
            }
        }

        //安装标识：首次取用时生成并存入配置行
        public string GetAppUid()
        {
            return Base_Code.Json(AppUid());
        }

        private static string AppUid()
        {
            // A new guid is generated on every call, but it is written only while t_appuid is NULL
            // or empty. After that the first id stays, and the read-back below always returns it.
            SqliteHelper.Execute("UPDATE t_config SET t_appuid=@p0 WHERE IFNULL(t_appuid, '')=''", Guid.NewGuid().ToString("N"));
            return (string)SqliteHelper.Scalar("SELECT t_appuid FROM t_config");
        }

        private static string Hash(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // Null text is hashed as the empty string. BitConverter gives uppercase pairs
                // joined by dashes; removing the dashes leaves 64 uppercase hex characters.
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "");
            }
        }

        public string System_Info()
        {
            // The password hash is removed before the row is returned to the page.
            JObject row = SqliteHelper.First("SELECT * FROM t_config");
            row.Remove("t_lockword");
            return Base_Code.Json(row);
        }

        //保存表单 JSON 中属于配置行的设置（标识与锁屏密码除外）
        public string System_Save(string formdata)
        {
            JObject form = JObject.Parse(formdata);
            // Only the column schema is read here. A form key is written only if it names an
            // existing column and is not id, t_appuid or t_lockword. The SQL text uses the
            // ColumnName from the schema, never the form key itself.
            DataColumnCollection columns = SqliteHelper.Query("SELECT * FROM t_config").Columns;
            int saved = 0;
            foreach (JProperty item in form.Properties().Where(p => columns.Contains(p.Name) && p.Name != "id" && p.Name != "t_appuid" && p.Name != "t_lockword"))
            {
                // Each accepted key runs its own UPDATE on every row of t_config, and saved adds
                // up the rows affected. For example, {"t_server":"x","foo":"1"} on a one-row table
                // writes only t_server and gives 1.
                saved += SqliteHelper.Execute("UPDATE t_config SET " + columns[item.Name].ColumnName + "=@p0", (string)item.Value);
            }
            return Base_Code.Json(saved, 0, "保存成功");
        }

        //前 pagesize 条（showall 为 1 时全部），按搜索词筛选
        public string Sensitive_Data(int pagesize, int showall, string sword)
        {
            // The count and the row query share this WHERE, so total always matches the filter. A
            // null sword becomes '', and the pattern '%%' then matches any non-null word.
            const string where = " FROM t_sensitive WHERE t_senword LIKE '%' || @p0 || '%' OR t_repword LIKE '%' || @p0 || '%'";
            // In SQLite, LIMIT -1 means no limit, so showall 1 returns every match. total counts
            // all matches whatever pagesize is.
            return Base_Code.Json(new
            {
                total = SqliteHelper.Scalar("SELECT COUNT(*)" + where, sword ?? ""),
                rows = SqliteHelper.Query("SELECT *" + where + " ORDER BY rowid LIMIT @p1", sword ?? "", showall == 1 ? -1 : pagesize)
            });
        }

        public string Sensitive_Act(string guid)
        {
            return Base_Code.Json(SqliteHelper.First("SELECT * FROM t_sensitive WHERE guid=@p0", guid));
        }

        public string Sensitive_Save(string guid, string t_senword, string t_repword, string t_flag)
        {
            // A word counts as a duplicate only if it belongs to a different guid, so saving a
            // record unchanged still passes. A null guid becomes '' and is compared against every
            // row.
            if (SqliteHelper.Scalar("SELECT guid FROM t_sensitive WHERE t_senword=@p0 AND guid<>@p1", t_senword, guid ?? "") != null)
            {
                return Base_Code.Fail("敏感词已存在");
            }
            guid = string.IsNullOrEmpty(guid) ? Guid.NewGuid().ToString("N") : guid;
            // Both statements run as one upsert. The INSERT runs only when changes(), the row
            // count of the UPDATE just before, is 0, that is when no row has this guid. A newly
            // generated guid therefore always inserts.
            SqliteHelper.Execute("UPDATE t_sensitive SET t_senword=@p1, t_repword=@p2, t_flag=@p3 WHERE guid=@p0;"
                + " INSERT INTO t_sensitive (guid, t_senword, t_repword, t_flag) SELECT @p0, @p1, @p2, @p3 WHERE changes()=0", guid, t_senword, t_repword, t_flag);
            return Base_Code.Json(guid, 0, "保存成功");
        }

        public string Sensitive_Del(string guid)
        {
            SqliteHelper.Execute("DELETE FROM t_sensitive WHERE guid=@p0", guid);
            return Base_Code.Json(guid, 0, "删除成功");
        }

        //随程序附带的常用敏感词（sensitive_words.txt，每行“敏感词|替换词”）
        public string Sensitive_Batch()
        {
            // The file is read again on every call. Lines without '|' are skipped. "a|b|c" yields
            // word a and replacement b, and "a|" yields an empty replacement.
            return Base_Code.Json(File.ReadAllLines(Path.Combine(Base_Code.RootPath, "sensitive_words.txt")).Where(l => l.Contains("|"))
                .Select(l => new { t_senword = l.Split('|')[0], t_repword = l.Split('|')[1] }));
        }

        //所选常用词 [{t_senword, t_repword}]，已有的跳过
        public string Sensitive_Batch_Save(string worditem)
        {
            int added = 0;
            foreach (JToken item in JArray.Parse(worditem))
            {
                // With OR IGNORE, a row that breaks a table constraint adds 0 instead of failing,
                // so added counts only rows actually inserted. Every word added here gets t_flag
                // '1'.
                added += SqliteHelper.Execute("INSERT OR IGNORE INTO t_sensitive (guid, t_senword, t_repword, t_flag) VALUES (@p0, @p1, @p2, '1')", Guid.NewGuid().ToString("N"), (string)item["t_senword"], (string)item["t_repword"]);
            }
            return Base_Code.Json(added, 0, "已添加" + added + "个");
        }

        public string System_Locking()
        {
            // "as string" turns any non-string value, such as a database null, into null, which
            // reads as not locked.
            return Base_Code.Json(!string.IsNullOrEmpty(SqliteHelper.Scalar("SELECT t_lockword FROM t_config") as string));
        }

        //两次输入一致时保存密码的哈希
        public string System_Locking_Save(string lockword, string lockword_reg)
        {
            // An empty password is refused with the same message as a mismatch.
            if (string.IsNullOrEmpty(lockword) || lockword != lockword_reg)
            {
                return Base_Code.Fail("两次输入的密码不一致");
            }
            SqliteHelper.Execute("UPDATE t_config SET t_lockword=@p0", Hash(lockword));
            return Base_Code.Json(true, 0, "锁屏密码已设置");
        }

        public string System_Locking_Opening(string lockword)
        {
            // "as" binds tighter than "==", so this compares two strings. Hash never returns null,
            // so a NULL stored value never matches and gives the failure.
            return Hash(lockword) == SqliteHelper.Scalar("SELECT t_lockword FROM t_config") as string ? Base_Code.Json(true, 0, "解锁成功") : Base_Code.Fail("密码错误");
        }

        //得到重置码：由安装标识生成；给出重置码时清除锁屏密码
        public string System_Locking_Reset(string lockword)
        {
            // The code is the first 8 uppercase hex characters of the installation id's hash. Any
            // other input, including empty, returns the code itself. Only an exact, case-sensitive
            // match clears the password.
            string code = Hash(AppUid()).Substring(0, 8);
            if (lockword != code)
            {
                return Base_Code.Json(code, 0, "重置码");
            }
            SqliteHelper.Execute("UPDATE t_config SET t_lockword=NULL");
            return Base_Code.Json(true, 0, "锁屏密码已清除");
        }
    }
}
