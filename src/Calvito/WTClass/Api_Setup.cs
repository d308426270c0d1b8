using System;

namespace Calvito.WTClass
{
    public class Api_Setup
    {
        public string SetupGroup_Edit(string guid)
        {
            throw new NotImplementedException();
        }

        public string Setup_Act(string guid, string docguid, string bookguid)
        {
            throw new NotImplementedException();
        }

        public string Setup_Act_Save(string bookguid, string docguid, string guid, string tname, string tcontent)
        {
            throw new NotImplementedException();
        }

        public string Setup_Save(string guid, string tname, string charflag)
        {
            throw new NotImplementedException();
        }

        public string Setup_Template(string guid)
        {
            throw new NotImplementedException();
        }

        public string Setup_Template_Save(string formdata)
        {
            throw new NotImplementedException();
        }

        public string Show_Rules(string guid)
        {
            throw new NotImplementedException();
        }

        public string Rules_Del(string guid)
        {
            throw new NotImplementedException();
        }

        public string Rules_Order(string docid, string guid, string flag)
        {
            throw new NotImplementedException();
        }
    }
}
