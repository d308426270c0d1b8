/*
 * Checks the integrity of program files. Md5 hashes a file, given relative to the program
 * directory, as uppercase hex, and File_Md5_Check compares each line of filemd5.list against it.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Calvito.Base;

namespace Calvito.WTClass
{
    public class Api_FileCheck
    {
        //程序目录下文件的 MD5，文件不存在时为 null
        internal static string Md5(string relative)
        {
            string file = Path.Combine(Base_Code.RootPath, Path.Combine(relative.Split('\\', '/')));
            using (MD5 md5 = MD5.Create())
            {
                return File.Exists(file) ? BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(file))).Replace("-", "") : null;
            }
        }

        //程序文件校验：filemd5.list 中每行“MD5  相对路径”，文件都在且一致才通过
        public bool File_Md5_Check()
        {
            try
            {
                // Each line holds 32 hex characters, two separator characters, then the path. A
                // short line, a missing list or a missing file all give false.
                return File.ReadAllLines(Path.Combine(Base_Code.RootPath, "filemd5.list")).All(line => line.Substring(0, 32).Equals(Md5(line.Substring(34)), StringComparison.OrdinalIgnoreCase));
            }
            catch
            {
                return false;
            }
        }
    }
}
