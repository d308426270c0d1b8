/*
 * Fetches a chapter from the cloud service and files it in a local novel. CalviToDownBox only
 * assembles confirmation data: the chapter, the target novel's title and the target entry's name.
 * CalviToDownApi downloads the chapter, adds an entry via Catalog_Add, renames it, and stores its
 * text through Automatic_Save. It then returns Topic_Show for the new chapter.
 */
using System;
using Calvito.Base;
using Newtonsoft.Json.Linq;

namespace Calvito.WTClass
{
    public class Api_Andtocom
    {
        //下载框：云端章节，以及它将放入的本地小说与位置
        public string CalviToDownBox(string bookguid, string catalog_guid, string mode, string guid, string title, string fen)
        {
            return Base_Code.Json(new
            {
                chapter = new { guid, title, fen },
                book = SqliteHelper.Scalar("SELECT t_title FROM t_book WHERE guid=@p0", bookguid),
                place = SqliteHelper.Scalar("SELECT t_name FROM t_catalog WHERE guid=@p0", catalog_guid),
                mode
            });
        }

        //从云平台取章节，按 Catalog_Add 的位置加入本地小说，连同正文
        public string CalviToDownApi(string bookguid, string catalog_guid, string mode, string guid)
        {
            JObject cloud;
            try
            {
                // A download or parse failure returns a fail reply before anything is added to the
                // catalog.
                cloud = JObject.Parse(Api_AutoUpdate.Download("cloud/" + Uri.EscapeDataString(guid)));
            }
            catch (Exception ex)
            {
                return Base_Code.Fail("下载失败：" + ex.Message);
            }
            string chapter = (string)JObject.Parse(new Api_Catalog().Catalog_Add("2", mode, bookguid, catalog_guid))["data"]["guid"];
            new Api_Catalog().Catalog_Save(chapter, (string)cloud["title"]);
            string content = (string)cloud["content"];
            new Api_Automatic_Save().Automatic_Save(chapter, "1", content, content.Replace("\n", "").Length);
            return new Api_Topic().Topic_Show(chapter, "");
        }
    }
}
