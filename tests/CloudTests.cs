/*
 * Integration tests for update checking and cloud chapter download against a CalviServer on a free
 * loopback port, serving temporary update and cloud folders. The constructor starts the server and
 * saves its address as t_server through System_Save, so later Api calls reach it. Dispose stops
 * the server after each test. Api, Data, NewBook and NewEntry come from Fixture.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Calvito.Base;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalteTro.Tests
{
    public class CloudTests : Fixture, IDisposable
    {
        /// <summary>
        /// updateDir starts as a temporary root folder. The constructor derives cloudDir from it
        /// before reassigning updateDir to the update subfolder, so these two assignments must stay
        /// in that order.
        /// </summary>
        private readonly string updateDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), cloudDir;
        private readonly CalviServer server;

        public CloudTests()
        {
            cloudDir = Path.Combine(updateDir, "cloud");
            updateDir = Path.Combine(updateDir, "update");
            Directory.CreateDirectory(Path.Combine(cloudDir, "长夜"));
            Directory.CreateDirectory(Path.Combine(updateDir, "Template"));
            // Port 0 lets the system choose a free port. The listener is stopped at once so the
            // server can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = new CalviServer(updateDir, cloudDir, port);
            server.Start();
            // System_Save writes only keys that name t_config columns, so t_server must be one.
            Data(Api.System_Save(new JObject { ["t_server"] = "http://127.0.0.1:" + port + "/" }.ToString()));
        }

        public void Dispose() => server.Stop();

        [Fact]
        public void UpdateCheck_ListsChangedFiles_AndStartsTheUpdater()
        {
            string log = Path.Combine(Base_Code.RootPath, "calvitoUpdate.log");
            File.Delete(log);
            // The first check expects no entries, so a served file identical to the local copy is
            // not reported. After the template is added, it is the only entry.
            File.Copy(Path.Combine(Base_Code.RootPath, "andtowrite.sql"), Path.Combine(updateDir, "andtowrite.sql"));
            Assert.Empty(Data(Api.SysCheckUpdate()));
            File.WriteAllText(Path.Combine(updateDir, "Template", "thtml_home.html"), "新页面");
            Assert.Equal("Template/thtml_home.html", (string)Assert.Single(Data(Api.SysCheckUpdate()))["name"]);
            // Polls up to 100 times, 100 ms apart, for the log written when the updater starts.
            for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
            Assert.EndsWith("ZalteTro.exe 1\n", File.ReadAllText(log));
        }

        [Fact]
        public void Download_AddsTheCloudChapterWithItsText()
        {
            // The cloud file sits in a folder named after the novel. Its name is the guid c1, its
            // first line is the title and the rest is the text.
            File.WriteAllText(Path.Combine(cloudDir, "长夜", "c1.txt"), "第一章\n正文一\n正文二");
            string book = NewBook("书"), volume = NewEntry(book, "1");
            Data(Api.Catalog_Save(volume, "卷一"));
            JToken box = Data(Api.CalviToDownBox(book, volume, "3", "c1", "第一章", "100"));
            Assert.Equal("书|卷一|第一章", box["book"] + "|" + box["place"] + "|" + box["chapter"]["title"]);
            JToken chapter = Data(Api.CalviToDownApi(book, volume, "3", "c1"));
            // "正文一\n正文二" is expected to count 6 words: the six characters, not the line break.
            Assert.Equal("第一章|正文一\n正文二|6", chapter["t_name"] + "|" + chapter["t_content"] + "|" + chapter["t_words"]);
            // The downloaded chapter must be placed under the chosen volume.
            Assert.Equal(volume, (string)Data(Api.Catalog_Edit((string)chapter["guid"]))["pguid"]);
        }

        [Fact]
        public void ServerNotAnswering_GivesTheMessage()
        {
            // With the server closed, the update check must give null data and the connection
            // message. The download must return code 1 and add no catalog entry.
            server.Stop();
            JObject update = JObject.Parse(Api.SysCheckUpdate());
            Assert.Equal(JTokenType.Null, update["data"].Type);
            Assert.StartsWith("无法连接升级服务器", (string)update["msg"]);
            string book = NewBook("书");
            Assert.Equal(1, (int)JObject.Parse(Api.CalviToDownApi(book, "", "", "c1"))["code"]);
            Assert.Empty(Data(Api.Catalog_ByBook(book, "")));
        }
    }
}
