/*
 * Tests the story board of a novel: character and place nodes, links between them, and a
 * whole-board save that StoryJson returns unchanged.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalteTro.Tests
{
    public class StoryTests : Fixture
    {
        private static int Code(string json) => (int)JObject.Parse(json)["code"];

        [Fact]
        public void Board_NodesAndLinks()
        {
            string book = NewBook("书");
            string hero = Data(Api.Characters_Save(new JObject { ["bookguid"] = book, ["t_name"] = "李白" }.ToString())).ToString();
            string town = (string)Data(Api.Setup_Save(book, "长安", "2"));
            // Only the document made with template 2 counts as a place, so places has one row.
            Api.Setup_Save(book, "规矩", "1");
            var tree = Api.Story_TreeData(book);
            Assert.Equal("李白|长安|1", tree.characters.Rows[0]["name"] + "|" + tree.places.Rows[0]["name"] + "|" + tree.places.Rows.Count);
            // StoryData_Int gives the same board id on every call for a key.
            string docid = (string)Data(Api.StoryData_Int(book))["docid"];
            Assert.Equal(docid, (string)Data(Api.StoryData_Int(book))["docid"]);
            Data(Api.Story_NodeAdd(docid, hero, "10", "20"));
            // Adding the same node twice fails with code 1, as does a duplicate link.
            Assert.Equal(1, Code(Api.Story_NodeAdd(docid, hero, "0", "0")));
            Data(Api.Story_NodeAdd(docid, town, "30", "40"));
            Data(Api.Story_NodeEdit(town, "京城", "31", "41"));
            // NodeSaver moves a node by numbers, and NodeEdit renames and moves it. StoryJson
            // shows the last positions, 11 and 31.
            Data(Api.Story_NodeSaver(hero, 11, 21));
            Data(Api.Story_LinksAdd(docid, hero, town));
            Assert.Equal(1, Code(Api.Story_LinksAdd(docid, hero, town)));
            Data(Api.Story_LinksEdit("居住", docid, hero, town));
            // exists is a boolean, so it joins into the string as True.
            Assert.Equal("True居住", (string)Data(Api.Story_Links_Check(docid, hero, town))["exists"] + Data(Api.Story_Links_Check(docid, hero, town))["name"]);
            JToken graph = Data(Api.StoryJson(book));
            Assert.Equal("李白11,京城31,居住", graph["nodes"][0]["name"] + "" + graph["nodes"][0]["top"] + "," + graph["nodes"][1]["name"] + graph["nodes"][1]["top"] + "," + graph["links"][0]["name"]);
            // Deleting a node also drops its links.
            Data(Api.Story_NodeDel(docid, town));
            Assert.False((bool)Data(Api.Story_Links_Check(docid, hero, town))["exists"]);
            Assert.Single(Data(Api.StoryJson(book))["nodes"]);
        }

        [Fact]
        public void AllSaver_ThenJsonGivesItBack_AndLinksClear()
        {
            // Any key, here not a novel guid, gets a board id.
            string docid = (string)Data(Api.StoryData_Int("板"))["docid"];
            JObject board = new JObject
            {
                ["docid"] = docid,
                ["nodes"] = new JArray(new JObject { ["id"] = "a", ["name"] = "甲", ["top"] = 1, ["left"] = 2 }, new JObject { ["id"] = "b", ["name"] = "乙", ["top"] = 3, ["left"] = 4 }),
                ["links"] = new JArray(new JObject { ["source"] = "a", ["target"] = "b", ["name"] = "朋友" })
            };
            Data(Api.Story_AllSaver(board.ToString()));
            Assert.True(JToken.DeepEquals(board, Data(Api.StoryJson("板"))));
            Data(Api.Story_LinksDel(docid, "a", "b"));
            Assert.Equal(1, Code(Api.Story_LinksDel(docid, "a", "b")));
            Data(Api.Story_LinksAdd(docid, "b", "a"));
            // LinksAllDel returns how many links it removed, here the one re-added link.
            Assert.Equal(1, (int)Data(Api.Story_LinksAllDel(docid)));
            Assert.Empty(Data(Api.StoryJson("板"))["links"]);
        }
    }
}
