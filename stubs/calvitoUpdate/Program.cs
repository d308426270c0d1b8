// 升级程序 calvitoUpdate.exe 的替身：只把启动参数写到日志与标准输出
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + string.Join(" ", args);
        Console.WriteLine(line);
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "calvitoUpdate.log"), line + "\n");
    }
}
