/*
 * Gathers side-panel material for a chapter's novel: its synopsis and inspiration rows in t_order
 * order, plus its catalog entries in mode 2.
 */
using Calvito.Base;

namespace Calvito.WTClass
{
    public class Api_Materials
    {
        //素材区：章节所在小说的策划记录、灵感与资料区的目录
        public string Materials_Show(string guid)
        {
            // An unknown chapter gives a null book, so all three lists come back empty.
            string book = (string)SqliteHelper.Scalar("SELECT bookguid FROM t_catalog WHERE guid=@p0", guid);
            return Base_Code.Json(new
            {
                synopsis = SqliteHelper.Query("SELECT * FROM t_synopsis WHERE bookguid=@p0 ORDER BY t_order", book),
                afflatus = SqliteHelper.Query("SELECT * FROM t_afflatus WHERE bookguid=@p0 ORDER BY t_order", book),
                materials = Api_Catalog.Entries(book, "2", "", "")
            });
        }
    }
}
