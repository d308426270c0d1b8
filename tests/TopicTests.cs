/*
 * Tests chapter text: saving and showing it, draft history with preview and restore, paragraph
 * formatting, and HTML export through GetWinFrmToWord. Chapter creates a named chapter and saves
 * its text through Automatic_Save.
 */
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalteTro.Tests
{
    public class TopicTests : Fixture
    {
        private string Chapter(string book, string name, string text)
        {
            string guid = NewEntry(book, "2");
            Data(Api.Catalog_Save(guid, name));
            Data(Api.Automatic_Save(guid, "1", text, text.Length));
            return guid;
        }

        [Fact]
        public void SaveThenShow()
        {
            string chapter = Chapter(NewBook("书"), "第一章", "天亮了");
            JToken topic = Data(Api.Topic_Show(chapter, "1"));
            Assert.Equal("第一章|天亮了|3", topic["t_name"] + "|" + topic["t_content"] + "|" + topic["t_words"]);
            // Mode 2 returns null data for a chapter saved with mode 1.
            Assert.Equal(JTokenType.Null, Data(Api.Topic_Show(chapter, "2")).Type);
        }

        [Fact]
        public void History_ListPreviewRestoreDelete()
        {
            string chapter = Chapter(NewBook("书"), "章", "初稿");
            Data(Api.Automatic_Save(chapter, "1", "二稿", 2));
            // Saving the same text twice still leaves one history entry, the first draft.
            Data(Api.Automatic_Save(chapter, "1", "二稿", 2));
            JToken list = Data(Api.Doc_HistoryList(chapter));
            string first = (string)Assert.Single(list)["guid"];
            JToken preview = Data(Api.Perview_Topic(chapter, first, "2"));
            Assert.Equal("初稿|二稿", preview["history"]["t_content"] + "|" + preview["current"]["t_content"]);
            // Mode 1 previews the history entry alone, with current null.
            Assert.Equal(JTokenType.Null, Data(Api.Perview_Topic(chapter, first, "1"))["current"].Type);
            // Restoring makes the old draft current and keeps the replaced text as a second
            // history entry.
            Data(Api.Topic_Restore(chapter, first));
            Assert.Equal("初稿", (string)Data(Api.Topic_Show(chapter, ""))["t_content"]);
            string[] kept = Data(Api.Doc_HistoryList(chapter)).Select(h => (string)h["guid"]).ToArray();
            Assert.Equal(2, kept.Length);
            Assert.Equal("二稿", (string)Data(Api.Perview_Topic(chapter, kept.Single(g => g != first), "1"))["history"]["t_content"]);
            Data(Api.Topic_History_Del(first));
            Assert.Single(Data(Api.Doc_HistoryList(chapter)));
        }

        [Fact]
        public void Format_TrimsIndentsAndDropsEmptyLines()
        {
            // Each line is trimmed and indented with two full-width spaces, blank lines are
            // dropped, and the lines join with LF.
            Assert.Equal("　　第一段\n　　第二段", (string)Data(Api.Doc_Format_Api("  第一段 \r\n\r\n　第二段\n   ")));
        }

        [Fact]
        public void WordExport_ChapterAndWholeNovelInCatalogOrder()
        {
            string book = NewBook("长夜");
            string second = Chapter(book, "第二章", "乙<b>");
            string first = NewEntry(book, "2", "1", second);
            Data(Api.Catalog_Save(first, "第一章"));
            string chapterFile = (string)Data(Api.GetWinFrmToWord("1", second));
            // Mode 1 exports one chapter with its text HTML-escaped and indented. Mode 2 exports
            // the whole novel under its title, in catalog order, so the chapter inserted before
            // comes first.
            Assert.Contains("<h2>第二章</h2><p>　　乙&lt;b&gt;</p>", File.ReadAllText(chapterFile));
            string novel = File.ReadAllText((string)Data(Api.GetWinFrmToWord("2", book)));
            Assert.Contains("<title>长夜</title>", novel);
            Assert.True(novel.IndexOf("第一章") < novel.IndexOf("第二章"));
        }
    }
}
