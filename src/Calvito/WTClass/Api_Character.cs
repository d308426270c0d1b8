using System;

namespace Calvito.WTClass
{
    public class Api_Character
    {
        public string Character_List(string bookguid, string guid, string flag, string cid)
        {
            throw new NotImplementedException();
        }

        public string Characters_Act(string bookguid, string guid, string cid)
        {
            throw new NotImplementedException();
        }

        public string Characters_Save(string formdata)
        {
            throw new NotImplementedException();
        }

        public string Characters_Delete(string id)
        {
            throw new NotImplementedException();
        }

        public string Character_Group(string bookguid, string cguid)
        {
            throw new NotImplementedException();
        }

        public string Images_Action(string pic_data)
        {
            throw new NotImplementedException();
        }
    }
}
