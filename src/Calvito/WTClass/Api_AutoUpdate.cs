/*
 * Checks for updates against the server whose base address is stored in t_config. Download appends
 * a relative path to that address and fetches the result as UTF-8 text. SysCheckUpdate reads the
 * server's file list and keeps the entries whose MD5 differs from the local file's, comparing
 * case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Calvito.Base;
using Newtonsoft.Json;

namespace Calvito.WTClass
{
    public class Api_AutoUpdate
    {
        public class RemoteInfo
        {
            public string name;
            public string md5;
        }

        //配置行里的服务器地址下的资源
        internal static string Download(string path)
        {
            return new WebClient { Encoding = Encoding.UTF8 }.DownloadString(SqliteHelper.Scalar("SELECT t_server FROM t_config") + path);
        }

        //服务器上与本地 MD5 不同的文件；连不上服务器时 data 为 null
        public Public_Msg<List<RemoteInfo>> SysCheckUpdate()
        {
            try
            {
                List<RemoteInfo> changed = JsonConvert.DeserializeObject<List<RemoteInfo>>(Download("update/list"))
                    .Where(f => !f.md5.Equals(Api_FileCheck.Md5(f.name), StringComparison.OrdinalIgnoreCase)).ToList();
                return new Public_Msg<List<RemoteInfo>> { code = 0, msg = changed.Count > 0 ? "有新版本" : "已是最新版本", data = changed };
            }
            catch (Exception ex)
            {
                return new Public_Msg<List<RemoteInfo>> { code = 1, msg = "无法连接升级服务器：" + ex.Message };
            }
        }
    }
}
