/*
 * Shared helpers for the API classes. They provide the program's base directory, a timestamped
 * append to log.txt in that directory, and the JSON reply envelope that every API method returns.
 * Code 0 means success, and Fail sends code 1 with null data.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace Calvito.Base
{
    public static class Base_Code
    {
        public static readonly string RootPath = AppDomain.CurrentDomain.BaseDirectory;

        //写日志，追加到程序目录下的 log.txt
        public static void WriteLog(string text)
        {
            File.AppendAllText(Path.Combine(RootPath, "log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text);
        }

        //返回 Public_Msg 的 JSON，code 0 为成功
        public static string Json<T>(T data, int code = 0, string msg = "成功")
        {
            return JsonConvert.SerializeObject(new Public_Msg<T> { code = code, msg = msg, data = data });
        }

        public static string Fail(string msg)
        {
            return Json<object>(null, 1, msg);
        }
    }
}
