/*
 * Exports either one chapter or a whole book as an HTML page written with a .doc extension under
 * RootPath/export and named after the given guid. For a book, the rows come from
 * Api_Catalog.Entries; for a chapter, they come from its catalog row joined to its t_topic text.
 * Each row becomes a heading, its text is split with Api_Topic.Paragraphs, and titles and text are
 * escaped with SecurityElement.Escape.
 */
using System.Data;
using System.IO;
using System.Security;
using System.Text;
using Calvito.Base;

namespace Calvito.WTClass
{
    public class Api_ToWord
    {
        //导出为 Word 可读的 HTML .doc：flag 1 章节，2 整部小说（正文区，按目录顺序）；返回文件路径
        public string GetWinFrmToWord(string flag, string guid)
        {
            // Only flag "2" treats guid as a book. Every other value treats it as a chapter guid.
            DataTable rows = flag == "2" ? Api_Catalog.Entries(guid, "1", "", "")
                : SqliteHelper.Query("SELECT c.*, t.t_content FROM t_catalog c JOIN t_topic t ON t.guid=c.guid WHERE c.guid=@p0", guid);
            // A missing book title, or a chapter that has no joined row, gives a null title and
            // the failure below.
            string title = flag == "2" ? (string)SqliteHelper.Scalar("SELECT t_title FROM t_book WHERE guid=@p0", guid) : rows.Rows.Count > 0 ? (string)rows.Rows[0]["t_name"] : null;
            if (title == null)
            {
                return Base_Code.Fail("没有可导出的内容");
            }
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + SecurityElement.Escape(title) + "</title></head><body>");
            foreach (DataRow row in rows.Rows)
            {
                // Rows whose t_flag is "1" become h1 headings; all others become h2.
                string tag = row["t_flag"].ToString() == "1" ? "h1" : "h2";
                html.Append("<" + tag + ">").Append(SecurityElement.Escape(row["t_name"].ToString())).Append("</" + tag + ">");
                foreach (string paragraph in Api_Topic.Paragraphs(row["t_content"].ToString()))
                {
                    // Each paragraph starts with two full-width spaces as its indent.
                    html.Append("<p>　　").Append(SecurityElement.Escape(paragraph)).Append("</p>");
                }
            }
            // Exporting the same guid again overwrites the file. CreateDirectory does nothing if
            // the folder already exists.
            string file = Path.Combine(Base_Code.RootPath, "export", guid + ".doc");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Encoding.UTF8 writes a byte-order mark ahead of the text, which agrees with the
            // charset declared in the head.
            File.WriteAllText(file, html.Append("</body></html>").ToString(), Encoding.UTF8);
            return Base_Code.Json(file, 0, "导出成功");
        }
    }
}
