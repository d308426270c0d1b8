/*
 * Base class for the API tests. Every test gets a fresh database and talks to the app through one
 * FrmMain.FormCalvito_Api instance. Each JSON reply is unwrapped by Data, which fails the test
 * unless code is 0 and returns the data part. NewBook and NewEntry build on Data and return the
 * new guid, and Output captures console text. Tests run one at a time because they share the
 * database file, Console.Out and static browser state.
 */
using System;
using System.IO;
using System.Reflection;
using Calvito.Base;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalteTro;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalteTro.Tests
{
    public abstract class Fixture
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own API object.
        /// </summary>
        protected readonly FrmMain.FormCalvito_Api Api = new FrmMain.FormCalvito_Api();

        //测试在 testhost 的 AppDomain 里运行（不卸载 AppDomain，Mono 卸载时会崩溃），程序目录改为测试输出目录
        static Fixture()
        {
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = Path.GetDirectoryName(typeof(Fixture).Assembly.Location) + "/";
        }

        //每个测试一个新库
        protected Fixture()
        {
            File.Delete(SqliteHelper.DbFile);
        }

        protected static JToken Data(string json)
        {
            JObject msg = JObject.Parse(json);
            Assert.Equal(0, (int)msg["code"]);
            return msg["data"];
        }

        protected string NewBook(string title)
        {
            return (string)Data(Api.Book_Save(new JObject { ["t_title"] = title }.ToString()));
        }

        //flag 1 卷 2 章，mode 1 之前 2 之后 3 其内
        protected string NewEntry(string book, string flag, string mode = "", string at = "")
        {
            return (string)Data(Api.Catalog_Add(flag, mode, book, at))["guid"];
        }

        protected static string Output(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally so a failing action cannot leave later tests writing into
                // this writer.
                Console.SetOut(old);
            }
            return writer.ToString();
        }
    }
}
