/*
 * Tests setting documents built from templates, with their ordered rule entries, and characters
 * with flag, group and text filters.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalteTro.Tests
{
    public class SetupCharacterTests : Fixture
    {
        private static string Join(JToken rows, string field) => string.Join(",", rows.Select(r => (string)r[field]));

        [Fact]
        public void Settings_NewDocumentTakesItsTemplate_EntriesAddOrderDelete()
        {
            string book = NewBook("书");
            // An empty guid lists every template, which already includes 地点.
            Assert.Contains("地点", Join(Data(Api.Setup_Template("")), "t_name"));
            string template = (string)Data(Api.Setup_Template_Save(new JObject { ["t_name"] = "门派", ["t_items"] = "甲,乙" }.ToString()));
            Assert.Equal("甲,乙", (string)Assert.Single(Data(Api.Setup_Template(template)))["t_items"]);
            // The template's comma list of items becomes the rule entries 甲 and 乙 in the document
            // made from it.
            string doc = (string)Data(Api.Setup_Save(book, "青云门", template));
            // Passing the document guid instead of the novel renames the document.
            Data(Api.Setup_Save(doc, "青云宗", template));
            string third = (string)Data(Api.Setup_Act_Save(book, doc, "", "丙", "内容"));
            Assert.Equal("内容", (string)Data(Api.Setup_Act(third, doc, book))["t_content"]);
            Assert.Equal("甲,乙,丙", Join(Data(Api.Show_Rules(doc)), "t_name"));
            string[] ids = Data(Api.Show_Rules(doc)).Select(r => (string)r["guid"]).ToArray();
            // The first rule cannot move up and the last cannot move down, so both return code 1.
            // Moving 丙 up gives 甲,丙,乙, and deleting 甲 leaves 丙,乙.
            Assert.Equal(1, (int)JObject.Parse(Api.Rules_Order(doc, ids[0], "1"))["code"]);
            Assert.Equal(1, (int)JObject.Parse(Api.Rules_Order(doc, ids[2], "2"))["code"]);
            Data(Api.Rules_Order(doc, ids[2], "1"));
            Data(Api.Rules_Del(ids[0]));
            JToken edit = Data(Api.SetupGroup_Edit(doc));
            Assert.Equal("青云宗:丙,乙", edit["t_name"] + ":" + Join(edit["rules"], "t_name"));
            Assert.Equal("丙,乙", Join(Assert.Single(Data(Api.Doc_SetupList(book)))["rules"], "t_name"));
        }

        [Fact]
        public void Characters_SaveFilterGroupDelete()
        {
            string book = NewBook("书"), chapter = NewEntry(book, "2");
            // Saves a character of the novel. The update further on sends id instead of bookguid.
            string Save(string name, string group, string flag) => Data(Api.Characters_Save(new JObject { ["bookguid"] = book, ["cid"] = group, ["t_name"] = name, ["t_flag"] = flag, ["t_content"] = name + "的故事" }.ToString())).ToString();
            string li = Save("李白", "诗人", "主角"), du = Save("杜甫", "诗人", "配角");
            Save("韩信", "将军", "配角");
            Data(Api.Characters_Save(new JObject { ["id"] = li, ["cid"] = "诗人", ["t_name"] = "李太白", ["t_flag"] = "主角" }.ToString()));
            Assert.Equal("李太白", (string)Data(Api.Characters_Act(book, li, ""))["t_name"]);
            // The flag and group filters together leave one match.
            Assert.Equal("杜甫", Join(Data(Api.Character_List(book, "", "配角", "诗人")), "t_name"));
            Assert.Equal("杜甫,韩信", Join(Data(Api.Doc_CharacterList(chapter, "", "", "的故事")), "t_name"));
            // Groups come with their counts, found from the chapter guid. After a delete the 诗人
            // count falls to 1.
            Assert.Equal("诗人2,将军1", string.Join(",", Data(Api.Doc_CharacterGroup("", chapter)).Select(g => (string)g["cid"] + g["total"])));
            Data(Api.Characters_Delete(du));
            Assert.Equal("诗人1,将军1", string.Join(",", Data(Api.Character_Group(book, "")).Select(g => (string)g["cid"] + g["total"])));
        }
    }
}
