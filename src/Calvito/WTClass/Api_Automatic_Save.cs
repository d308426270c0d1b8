/*
 * Saves a chapter's text and word count, snapshotting the previous text first.
 */
using System;
using Calvito.Base;

namespace Calvito.WTClass
{
    public class Api_Automatic_Save
    {
        //保存正文与字数；正文有变化时，原文连同其时间先存为历史
        public string Automatic_Save(string guid, string mode, string tcontent, int words)
        {
            // The history insert must run before the update, while t_topic still holds the old
            // text. It is skipped when the old text is empty or unchanged.
            SqliteHelper.Execute("INSERT INTO t_history (guid, cguid, t_content, t_words, t_time) SELECT @p3, guid, t_content, t_words, t_time FROM t_topic WHERE guid=@p0 AND t_content<>'' AND t_content<>@p1;"
                + " UPDATE t_topic SET t_content=@p1, t_words=@p2, t_time=datetime('now', 'localtime') WHERE guid=@p0", guid, tcontent ?? "", words, Guid.NewGuid().ToString("N"));
            return Base_Code.Json(DateTime.Now.ToString("HH:mm:ss"), 0, "已保存");
        }
    }
}
