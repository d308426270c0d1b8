using System;
using System.Windows.Forms;

namespace ZalteTro
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FrmMain());
            //托盘“退出程序”只结束消息循环；Mono 下还需结束进程
            Environment.Exit(Environment.ExitCode);
        }
    }
}
