using System;
using System.Data;
using Calvito.Base;

namespace Calvito.WTClass
{
    public class Api_System
    {
        //配置行；数据库无法读取时返回 null
        public DataRow System_DataRow()
        {
            try
            {
                DataTable table = SqliteHelper.Query("SELECT * FROM t_config LIMIT 1");
                return table.Rows.Count > 0 ? table.Rows[0] : null;
            }
            catch
            {
                return null;
            }
        }

        public string GetAppUid()
        {
            throw new NotImplementedException();
        }

        public string System_Info()
        {
            throw new NotImplementedException();
        }

        public string System_Save(string formdata)
        {
            throw new NotImplementedException();
        }

        public string Sensitive_Data(int pagesize, int showall, string sword)
        {
            throw new NotImplementedException();
        }

        public string Sensitive_Act(string guid)
        {
            throw new NotImplementedException();
        }

        public string Sensitive_Save(string guid, string t_senword, string t_repword, string t_flag)
        {
            throw new NotImplementedException();
        }

        public string Sensitive_Del(string guid)
        {
            throw new NotImplementedException();
        }

        public string Sensitive_Batch()
        {
            throw new NotImplementedException();
        }

        public string Sensitive_Batch_Save(string worditem)
        {
            throw new NotImplementedException();
        }

        public string System_Locking()
        {
            throw new NotImplementedException();
        }

        public string System_Locking_Save(string lockword, string lockword_reg)
        {
            throw new NotImplementedException();
        }

        public string System_Locking_Opening(string lockword)
        {
            throw new NotImplementedException();
        }

        public string System_Locking_Reset(string lockword)
        {
            throw new NotImplementedException();
        }
    }
}
