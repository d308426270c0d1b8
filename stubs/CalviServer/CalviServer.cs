// 升级服务器与岸途云平台的替身，只在本机回环地址上服务：
//   GET /update/list          升级目录下的文件及其 MD5：[{name, md5}]
//   GET /update/files/<name>  该文件
//   GET /cloud/<guid>         云目录下（每部小说一个文件夹）<guid>.txt 的章节：首行标题，其余为正文
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

public class CalviServer
{
    private readonly string updateDir, cloudDir;
    private readonly HttpListener listener = new HttpListener();

    public CalviServer(string updateDir, string cloudDir, int port)
    {
        this.updateDir = Path.GetFullPath(updateDir);
        this.cloudDir = Path.GetFullPath(cloudDir);
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
    }

    public void Start()
    {
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                try
                {
                    Handle(listener.GetContext());
                }
                catch (Exception) { }
            }
        }) { IsBackground = true }.Start();
    }

    public void Stop() => listener.Close();

    private void Handle(HttpListenerContext context)
    {
        string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
        string file = path.StartsWith("/update/files/") ? Path.Combine(updateDir, path.Substring(14))
            : path.StartsWith("/cloud/") ? Directory.GetFiles(cloudDir, Path.GetFileName(path) + ".txt", SearchOption.AllDirectories).FirstOrDefault() : null;
        byte[] body;
        if (path == "/update/list")
        {
            body = Json(Directory.GetFiles(updateDir, "*", SearchOption.AllDirectories).Select(f => new { name = f.Substring(updateDir.Length + 1).Replace('\\', '/'), md5 = Md5(f) }));
        }
        else if (file != null && File.Exists(file) && path.StartsWith("/update/"))
        {
            body = File.ReadAllBytes(file);
        }
        else if (file != null)
        {
            string[] lines = File.ReadAllLines(file);
            body = Json(new { guid = Path.GetFileNameWithoutExtension(file), novel = Path.GetFileName(Path.GetDirectoryName(file)), title = lines.FirstOrDefault(), content = string.Join("\n", lines.Skip(1)) });
        }
        else
        {
            context.Response.StatusCode = 404;
            body = Json(new { error = "not found" });
        }
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }

    private static byte[] Json(object data) => Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data));

    private static string Md5(string file)
    {
        using (MD5 md5 = MD5.Create())
        {
            return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(file))).Replace("-", "");
        }
    }

    //用法：CalviServer.exe <升级目录> <云目录> <端口>
    public static void Main(string[] args)
    {
        new CalviServer(args[0], args[1], int.Parse(args[2])).Start();
        Console.WriteLine("listening on http://127.0.0.1:" + args[2] + "/");
        Thread.Sleep(Timeout.Infinite);
    }
}
