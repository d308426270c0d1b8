/*
 * Tests the planning APIs of a novel: synopses, Afflatus entries and the combined materials view,
 * each keyed by a novel or one of its chapters.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalteTro.Tests
{
    public class PlanTests : Fixture
    {
        private static string Join(JToken rows, string field) => string.Join(",", rows.Select(r => (string)r[field]));

        [Fact]
        public void Synopsis_ActSaveListOrderDelete()
        {
            string book = NewBook("书"), chapter = NewEntry(book, "2");
            // With an empty id, Act returns a blank record that already carries the chapter's
            // novel guid.
            JToken fresh = Data(Api.Synopsis_Act(chapter, ""));
            Assert.Equal(book, (string)fresh["bookguid"]);
            // Saving with an empty id creates an entry and returns its guid, while passing a guid
            // edits that entry.
            string[] ids = new[] { "甲", "乙", "丙" }.Select(t => (string)Data(Api.Synopsis_Save(book, chapter, "", "2026-12-01", t, t + "内容"))).ToArray();
            Data(Api.Synopsis_Save(book, chapter, ids[0], "2026-12-02", "甲二", "改"));
            Assert.Equal("改", (string)Data(Api.Synopsis_Act(chapter, ids[0]))["t_content"]);
            Assert.Equal("甲二,乙,丙", Join(Data(Api.Synopsis_List(book, "")), "t_title"));
            Assert.Equal("丙,乙,甲二", Join(Data(Api.Synopsis_List(book, "desc")), "t_title"));
            // ToOrder takes guids in the wanted order, and the plain list then follows it.
            Data(Api.Synopsis_ToOrder(new JArray(ids[2], ids[0], ids[1]).ToString()));
            Assert.Equal("丙,甲二,乙", Join(Data(Api.Synopsis_List(book, "")), "t_title"));
            Data(Api.Synopsis_Delete(ids[0]));
            // Doc_SynopsisList also carries each synopsis's chapter name.
            Assert.Equal("丙,乙", Join(Data(Api.Doc_SynopsisList(book)), "t_title"));
            Assert.Equal("新建章节", (string)Data(Api.Doc_SynopsisList(book))[0]["t_name"]);
        }

        [Fact]
        public void Afflatus_SaveListOrderSearchDelete()
        {
            string book = NewBook("书"), chapter = NewEntry(book, "2");
            string a = (string)Data(Api.Afflatus_Save(chapter, "", "人物", "雨夜来客"));
            string b = (string)Data(Api.Afflatus_Save(book, "", "情节", "雨停"));
            string c = (string)Data(Api.Afflatus_Save(chapter, "", "情节", "晴天"));
            Assert.Equal("", (string)Data(Api.Afflatus_Act(chapter, ""))["guid"]);
            Assert.Equal("雨停", (string)Data(Api.Afflatus_Act(chapter, b))["t_content"]);
            Data(Api.Afflatus_ToOrder(new JArray(c, b, a).ToString()));
            // Entries saved under the chapter or the novel all list under the novel. After a
            // delete the chapter lists the same set, so a chapter guid stands for its novel.
            Assert.Equal("晴天,雨停,雨夜来客", Join(Data(Api.Afflatus_List(book)), "t_content"));
            // The type filter and the text 雨 narrow the list. With type 情节 only one entry matches,
            // and with no type both entries containing 雨 come back, in the stored order.
            Assert.Equal("雨停", Join(Data(Api.Doc_AfflatusList(chapter, "情节", "雨")), "t_content"));
            Assert.Equal("雨停,雨夜来客", Join(Data(Api.Doc_AfflatusList(chapter, "", "雨")), "t_content"));
            Data(Api.Afflatus_Delete(b));
            Assert.Equal("晴天,雨夜来客", Join(Data(Api.Afflatus_List(chapter)), "t_content"));
        }

        [Fact]
        public void Materials_ShowsTheNovelsPlansInspirationsAndMaterials()
        {
            string book = NewBook("书"), chapter = NewEntry(book, "2"), material = NewEntry(book, "2");
            Data(Api.Catalog_Action("2", material));
            Data(Api.Synopsis_Save(book, chapter, "", "", "大纲", ""));
            Data(Api.Afflatus_Save(book, "", "", "灵感"));
            JToken show = Data(Api.Materials_Show(chapter));
            // Materials are catalog entries moved by action 2, and they come back by guid.
            Assert.Equal("大纲|灵感|" + material, Join(show["synopsis"], "t_title") + "|" + Join(show["afflatus"], "t_content") + "|" + Join(show["materials"], "guid"));
        }
    }
}
