/*
 * Manages database copies named andtowrite_*.db3 in data_back, always handled newest first by last
 * write time. Checking prunes all but the newest KeepCount, List describes the copies, and
 * Recovery copies a chosen one over the live database file.
 */
using System.IO;
using System.Linq;
using Calvito.Base;

namespace Calvito.WTClass
{
    public class Api_DataBack
    {
        //保留的备份份数
        private const int KeepCount = 10;
        private static string BackDir => Path.Combine(Base_Code.RootPath, "data_back");

        private static FileInfo[] Backups()
        {
            DirectoryInfo dir = new DirectoryInfo(BackDir);
            // A missing folder is treated as having no backups rather than as an error.
            return dir.Exists ? dir.GetFiles("andtowrite_*.db3").OrderByDescending(f => f.LastWriteTimeUtc).ToArray() : new FileInfo[0];
        }

        //只保留最新的备份，删除更早的
        public void DataBack_Checking()
        {
            foreach (FileInfo file in Backups().Skip(KeepCount))
            {
                file.Delete();
            }
        }

        //备份列表，新的在前
        public string DataBack_List()
        {
            return Base_Code.Json(Backups().Select(f => new { name = f.Name, time = f.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"), size = f.Length }).ToList());
        }

        //用所选备份覆盖 data/andtowrite.db3
        public string DataBack_Recovery(string dbpath)
        {
            // Any directory part of dbpath is dropped, and the bare name is looked up in
            // data_back.
            string file = Path.Combine(BackDir, Path.GetFileName(dbpath ?? ""));
            if (!File.Exists(file))
            {
                return Base_Code.Fail("备份文件不存在");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(SqliteHelper.DbFile));
            File.Copy(file, SqliteHelper.DbFile, true);
            return Base_Code.Json(Path.GetFileName(file), 0, "恢复成功");
        }
    }
}
