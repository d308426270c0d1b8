/*
 * Tests system settings, sensitive words with their replacements and paging, and the screen lock.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalteTro.Tests
{
    public class SystemTests : Fixture
    {
        private static int Code(string json) => (int)JObject.Parse(json)["code"];

        [Fact]
        public void AppUid_IsKept_AndSettingsSave()
        {
            string uid = (string)Data(Api.GetAppUid());
            Assert.Equal(32, uid.Length);
            Assert.Equal(uid, (string)Data(Api.GetAppUid()));
            // Save reports 1, and the appuid it sends and the unknown field are both ignored.
            // SystemInfo leaves the lock word out.
            Assert.Equal(1, (int)Data(Api.System_Save(new JObject { ["t_version"] = "2.0", ["t_appuid"] = "x", ["nothing"] = "y" }.ToString())));
            JToken info = Data(Api.SystemInfo());
            Assert.Equal("2.0|" + uid, info["t_version"] + "|" + info["t_appuid"]);
            Assert.Null(info["t_lockword"]);
        }

        [Fact]
        public void SensitiveWords_PageSearchHeldOnceBatch()
        {
            string guid = (string)Data(Api.Sensitive_Save("", "赌博", "堵博", "1"));
            Data(Api.Sensitive_Save("", "刀", "dao", "1"));
            // A second save of an existing word fails with code 1, while saving with a guid edits
            // the replacement.
            Assert.Equal(1, Code(Api.Sensitive_Save("", "刀", "d", "1")));
            Data(Api.Sensitive_Save(guid, "赌博", "赌bo", "1"));
            Assert.Equal("赌bo", (string)Data(Api.Sensitive_Act(guid))["t_repword"]);
            JToken batch = Data(Api.Sensitive_Batch());
            Assert.Contains("赌博", batch.Select(w => (string)w["t_senword"]));
            // The batch holds N words, including 赌博 but not 刀, so saving it adds N−1. Together
            // with 刀 the table then holds N+1.
            Assert.Equal(batch.Count() - 1, (int)Data(Api.Sensitive_Batch_Save(batch.ToString())));
            JToken page = Data(Api.Sensitive_Data(2, 0, ""));
            Assert.Equal(batch.Count() + 1, (int)page["total"]);
            Assert.Equal("赌博,刀", string.Join(",", page["rows"].Select(w => (string)w["t_senword"])));
            // With 1 as the second argument every row comes back instead of a page of two.
            Assert.Equal(batch.Count() + 1, Data(Api.Sensitive_Data(2, 1, ""))["rows"].Count());
            // The keyword also matches replacement words.
            Assert.Equal("刀", (string)Assert.Single(Data(Api.Sensitive_Data(10, 0, "dao"))["rows"])["t_senword"]);
            Data(Api.Sensitive_Del(guid));
            // After deleting 赌博 the N words remain.
            Assert.Equal(batch.Count(), Data(Api.Exchange_Box()).Count());
        }

        [Fact]
        public void ExchangeWord_ReplacesBothWays()
        {
            Data(Api.Sensitive_Save("", "刀", "dao", "1"));
            Data(Api.Sensitive_Save("", "刀枪", "兵器", "1"));
            // The longer word 刀枪 is replaced before 刀, and mode 2 maps the replacements back.
            Assert.Equal("兵器与dao", (string)Data(Api.Exchange_Word("1", "刀枪与刀")));
            Assert.Equal("刀枪与刀", (string)Data(Api.Exchange_Word("2", "兵器与dao")));
        }

        [Fact]
        public void LockScreen_SetOpenWrongWordAndResetCode()
        {
            Assert.False((bool)Data(Api.System_Locking()));
            // A mismatched confirmation or a wrong word gives code 1.
            Assert.Equal(1, Code(Api.System_Locking_Save("abc", "abd")));
            Data(Api.System_Locking_Save("abc", "abc"));
            Assert.True((bool)Data(Api.System_Locking()));
            Assert.Equal(1, Code(Api.System_Locking_Opening("abd")));
            Data(Api.System_Locking_Opening("abc"));
            // An empty argument returns a reset code and leaves the lock on. Sending that code
            // clears the lock.
            string code = (string)Data(Api.System_Locking_Reset(""));
            Assert.True((bool)Data(Api.System_Locking()));
            Assert.True((bool)Data(Api.System_Locking_Reset(code)));
            Assert.False((bool)Data(Api.System_Locking()));
        }
    }
}
