/*
 * Serves the writing screen. It returns a chapter's title and text (t_catalog joined with
 * t_topic), the book's sidebar lists of characters, setups, synopsis records and inspirations, and
 * the chapter's saved versions in t_history with preview and restore. It also replaces sensitive
 * words in text. Paragraphs is the shared line splitter that Api_ToWord also uses. Restoring does
 * not write t_topic directly but hands the old text to Api_Automatic_Save.Automatic_Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Calvito.Base;
using Newtonsoft.Json.Linq;

namespace Calvito.WTClass
{
    public class Api_Topic
    {
        //章节标题、正文与字数；mode 为所在区域（1 正文区 2 资料区），空为不限
        public string Topic_Show(string guid, string mode)
        {
            // The condition @p1='' OR lets an empty or null mode match either area. The inner join
            // means a chapter without a t_topic row returns no result.
            return Base_Code.Json(SqliteHelper.First("SELECT c.guid, c.bookguid, c.t_name, c.t_mode, t.t_content, t.t_words, t.t_time FROM t_catalog c JOIN t_topic t ON t.guid=c.guid WHERE c.guid=@p0 AND (@p1='' OR c.t_mode=@p1)", guid, mode ?? ""));
        }

        //Word格式化：每段去掉首尾空白，以两个全角空格开头，去掉空行
        public string Doc_Format_Api(string tcontent)
        {
            return Base_Code.Json(string.Join("\n", Paragraphs(tcontent).Select(p => "　　" + p)));
        }

        internal static IEnumerable<string> Paragraphs(string text)
        {
            // Splits on CRLF, CR or LF and trims spaces, tabs and full-width spaces from both ends
            // of each line. It then drops the lines left empty, and null text gives an empty
            // sequence. The result is lazy, so it is split again each time it is enumerated.
            return Regex.Split(text ?? "", "\r\n|\r|\n").Select(l => l.Trim(' ', '\t', '　')).Where(l => l != "");
        }

        //编写区角色：guid 为章节，按类别、分组与搜索词筛选
        public string Doc_CharacterList(string guid, string flag, string cid, string sword)
        {
            // The first argument is always empty here; guid is passed on as the chapter.
            return Base_Code.Json(Api_Character.List("", guid, flag, cid, sword));
        }

        public string Doc_CharacterGroup(string bookguid, string cguid)
        {
            return new Api_Character().Character_Group(bookguid, cguid);
        }

        //编写区设定：小说的设定文档及其条目
        public string Doc_SetupList(string bookguid)
        {
            // WithRules is called on each document object, and the array holding those same
            // objects is the one returned.
            JArray docs = JArray.FromObject(SqliteHelper.Query("SELECT * FROM t_setup WHERE bookguid=@p0 ORDER BY t_order", bookguid));
            foreach (JObject doc in docs)
            {
                Api_Setup.WithRules(doc);
            }
            return Base_Code.Json(docs);
        }

        //编写区侧栏：小说的策划记录及其章节名
        public string Doc_SynopsisList(string bookguid)
        {
            // The LEFT JOIN keeps records whose chapter is unset or no longer in the catalog;
            // their t_name is null.
            return Base_Code.Json(SqliteHelper.Query("SELECT s.*, c.t_name FROM t_synopsis s LEFT JOIN t_catalog c ON c.guid=s.cguid WHERE s.bookguid=@p0 ORDER BY s.t_order", bookguid));
        }

        //编写区侧栏：章节所在小说的灵感；flag 为类型（空为全部），sword 为搜索词
        public string Doc_AfflatusList(string guid, string flag, string sword)
        {
            // guid may be a chapter or a book. When no catalog row has it, IFNULL falls back to
            // using guid itself as the bookguid. An empty flag means every type, and an empty
            // sword matches all non-null content.
            return Base_Code.Json(SqliteHelper.Query("SELECT * FROM t_afflatus WHERE bookguid=IFNULL((SELECT bookguid FROM t_catalog WHERE guid=@p0), @p0) AND (@p1='' OR t_type=@p1) AND t_content LIKE '%' || @p2 || '%' ORDER BY t_order", guid, flag ?? "", sword ?? ""));
        }

        //flag 1 只看历史，2 与当前正文对照
        public string Perview_Topic(string guid, string hisd_guid, string flag)
        {
            // Any flag other than "2" leaves current null. A guid that matches no row gives null
            // in either field.
            return Base_Code.Json(new
            {
                history = SqliteHelper.First("SELECT * FROM t_history WHERE guid=@p0", hisd_guid),
                current = flag == "2" ? SqliteHelper.First("SELECT * FROM t_topic WHERE guid=@p0", guid) : null
            });
        }

        //恢复历史：当前正文经自动保存先存为历史
        public string Topic_Restore(string guid, string hisd_guid)
        {
            // The version must belong to this chapter. Its text and word count go to
            // Automatic_Save with an empty second argument.
            JObject history = SqliteHelper.First("SELECT * FROM t_history WHERE guid=@p0 AND cguid=@p1", hisd_guid, guid);
            return history == null ? Base_Code.Fail("历史不存在") : new Api_Automatic_Save().Automatic_Save(guid, "", (string)history["t_content"], (int)history["t_words"]);
        }

        public string Topic_History_Del(string guid)
        {
            SqliteHelper.Execute("DELETE FROM t_history WHERE guid=@p0", guid);
            return Base_Code.Json(guid, 0, "删除成功");
        }

        public string Doc_HistoryList(string guid)
        {
            // Newest first; rowid orders versions that share the same t_time.
            return Base_Code.Json(SqliteHelper.Query("SELECT guid, cguid, t_words, t_time FROM t_history WHERE cguid=@p0 ORDER BY t_time DESC, rowid DESC", guid));
        }

        //替换框：敏感词与替换词
        public string Exchange_Box()
        {
            return Base_Code.Json(SqliteHelper.Query("SELECT t_senword, t_repword FROM t_sensitive ORDER BY rowid"));
        }

        //t_flag 1 敏感词换成替换词，2 换回
        public string Exchange_Word(string t_flag, string t_content)
        {
            // Only "2" swaps the direction; any other value replaces sensitive words with their
            // replacements.
            string from = t_flag == "2" ? "t_repword" : "t_senword", to = t_flag == "2" ? "t_senword" : "t_repword";
            // Pairs whose source word is empty are skipped. The longest source words are replaced
            // first, so with "ab"→"X" and "a"→"Y", "abc" becomes "Xc" rather than "Ybc". Column
            // names come only from the two fixed literals above.
            foreach (DataRow pair in SqliteHelper.Query("SELECT " + from + ", " + to + " FROM t_sensitive WHERE IFNULL(" + from + ", '')<>'' ORDER BY LENGTH(" + from + ") DESC").Rows)
            {
                // A null replacement becomes "" through ToString, which deletes the word. Null
                // text turns into "" on the first pass, but stays null if there are no pairs.
                t_content = (t_content ?? "").Replace((string)pair[0], pair[1].ToString());
            }
            return Base_Code.Json(t_content);
        }
    }
}
