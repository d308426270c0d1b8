using System;
using System.IO;
using Calvito.Base;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalteTro;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalteTro.Tests
{
    public abstract class Fixture
    {
        protected readonly FrmMain.FormCalvito_Api Api = new FrmMain.FormCalvito_Api();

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
                Console.SetOut(old);
            }
            return writer.ToString();
        }
    }
}
