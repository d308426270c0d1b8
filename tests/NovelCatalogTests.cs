/*
 * Covers novels and their catalogs through the API, checking results as joined strings. Titles
 * lists novel titles, Names lists catalog entry names with an optional mode and hidden filter, and
 * Topics counts t_topic rows straight from SQL to prove deletes cascade.
 */
using System;
using System.IO;
using System.Linq;
using Calvito.Base;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalteTro.Tests
{
    public class NovelCatalogTests : Fixture
    {
        private string Titles() => string.Join(",", Data(Api.Novel_List()).Select(b => (string)b["t_title"]));
        private string Names(string book, string mode = "", string thide = "") => string.Join(",", Data(Api.Catalog_List(book, mode, thide, "")).Select(c => (string)c["t_name"]));
        private static long Topics() => (long)SqliteHelper.Scalar("SELECT COUNT(*) FROM t_topic");

        [Fact]
        public void Novels_AddEditOrderDelete()
        {
            string a = NewBook("甲"), b = NewBook("乙"), c = NewBook("丙");
            Data(Api.Book_Save(new JObject { ["guid"] = b, ["t_title"] = "乙二" }.ToString()));
            Assert.Equal("乙二", (string)Data(Api.Book_Edit(b))["t_title"]);
            // Order 1 moves a novel up and 2 moves it down. Here b goes from second to first, then
            // moving the first up or the last down fails with code 1.
            Data(Api.Book_Order(b, "1"));
            Assert.Equal("乙二,甲,丙", Titles());
            Assert.Equal(1, (int)JObject.Parse(Api.Book_Order(b, "1"))["code"]);
            Assert.Equal(1, (int)JObject.Parse(Api.Book_Order(c, "2"))["code"]);
            NewEntry(a, "2");
            // Deleting the novel also removes its catalog and, as Topics shows, the chapter's
            // t_topic row.
            Data(Api.Book_Del(a));
            Assert.Equal("乙二,丙", Titles());
            Assert.Empty(Data(Api.Catalog_ByBook(a, "")));
            Assert.Equal(0, Topics());
        }

        [Fact]
        public void Catalog_AddRenameReorderHideDelete()
        {
            string book = NewBook("书"), volume = NewEntry(book, "1");
            // Flag 2 with mode 3 creates chapters inside the volume.
            string first = NewEntry(book, "2", "3", volume), second = NewEntry(book, "2", "3", volume);
            Data(Api.Catalog_Save(first, "第一章"));
            Data(Api.Catalog_Save(second, "第二章"));
            Assert.Equal("第一章", (string)Data(Api.Catalog_Edit(first))["t_name"]);
            // DragOrder takes the whole tree in its new order, and the entries are then listed in
            // the order given, so second now precedes first.
            Data(Api.Catalog_DragOrder(new JArray(new JObject { ["guid"] = volume }, new JObject { ["guid"] = second, ["pguid"] = volume }, new JObject { ["guid"] = first }).ToString()));
            Assert.Equal("新建卷,第二章,第一章", Names(book));
            // Action 1 hides an entry, which thide 1 then lists. Action 2 moves an entry to the
            // list read with mode 2.
            Data(Api.Catalog_Action("1", second));
            Assert.Equal("新建卷,第一章", Names(book, "", "0"));
            Assert.Equal("第二章", Names(book, "", "1"));
            Data(Api.Catalog_Action("2", first));
            Assert.Equal("第一章", Names(book, "2"));
            // Deleting the volume takes its chapters and their topic rows with it.
            Data(Api.Catalog_Del(volume));
            Assert.Empty(Data(Api.Catalog_ByBook(book, "")));
            Assert.Equal(0, Topics());
        }

        [Fact]
        public void CatalogAdd_PlacesBeforeAfterInsideAndAtTheEnd()
        {
            string book = NewBook("书"), volume = NewEntry(book, "1"), middle = NewEntry(book, "2", "3", volume);
            Data(Api.Catalog_Save(middle, "中"));
            // Placement trace: 前 goes before middle (mode 1) and 后 after it (mode 2). 末卷 with no
            // mode goes to the end, and 首卷 goes before the volume. All the new chapters share
            // middle's parent volume.
            Data(Api.Catalog_Save(NewEntry(book, "2", "1", middle), "前"));
            Data(Api.Catalog_Save(NewEntry(book, "2", "2", middle), "后"));
            Data(Api.Catalog_Save(NewEntry(book, "1"), "末卷"));
            Data(Api.Catalog_Save(NewEntry(book, "1", "1", volume), "首卷"));
            Assert.Equal("首卷,新建卷,前,中,后,末卷", Names(book));
            Assert.All(Data(Api.Catalog_ByBook(book, "")).Where(c => (string)c["t_flag"] == "2"), c => Assert.Equal(volume, (string)c["pguid"]));
            // desc gives the same list reversed.
            Assert.Equal("末卷,后,中,前,新建卷,首卷", string.Join(",", Data(Api.Catalog_List(book, "", "", "desc")).Select(c => (string)c["t_name"])));
        }

        [Fact]
        public void Preview_GivesTheMainTextInOrder()
        {
            string book = NewBook("书"), volume = NewEntry(book, "1"), one = NewEntry(book, "2", "3", volume), two = NewEntry(book, "2", "3", volume);
            SqliteHelper.Execute("UPDATE t_topic SET t_content=CASE guid WHEN @p0 THEN '一' ELSE '二' END", one);
            NewEntry(book, "2");
            // The chapter added after the content update is the last entry, and action 2 takes it
            // out of the preview. The empty first value belongs to the volume.
            Data(Api.Catalog_Action("2", Data(Api.Catalog_ByBook(book, "")).Last()["guid"].ToString()));
            JToken preview = Data(Api.Book_Preview(book));
            Assert.Equal("书", (string)preview["book"]["t_title"]);
            Assert.Equal(",一,二", string.Join(",", preview["catalog"].Select(c => (string)c["t_content"])));
        }

        [Fact]
        public void CoverLoadPic_KeepsACopy_AndReturnsADataUrl()
        {
            string pic = Path.Combine(Path.GetTempPath(), "cover.png");
            File.WriteAllBytes(pic, new byte[] { 137, 80, 78, 71, 1, 2 });
            // The six bytes come back base64-encoded in a PNG data URL and a copy lands under
            // data/images. A missing path gives code 1.
            Assert.Equal("data:image/png;base64,iVBORwEC", (string)Data(Api.CoverLoadPic(pic)));
            Assert.Contains(Directory.GetFiles(Path.Combine(Base_Code.RootPath, "data", "images")), f => File.ReadAllBytes(f).Length == 6);
            Assert.Equal(1, (int)JObject.Parse(Api.CoverLoadPic(pic + ".none"))["code"]);
        }
    }
}
