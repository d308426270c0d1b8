using System;

namespace Calvito.WTClass
{
    public class Api_Afflatus
    {
        public string Afflatus_List(string guid)
        {
            throw new NotImplementedException();
        }

        public string Afflatus_Act(string docguid, string guid)
        {
            throw new NotImplementedException();
        }

        public string Afflatus_Save(string cguid, string t_guid, string type, string t_content)
        {
            throw new NotImplementedException();
        }

        public string Afflatus_Delete(string guid)
        {
            throw new NotImplementedException();
        }

        public string Afflatus_ToOrder(string josndata)
        {
            throw new NotImplementedException();
        }
    }
}
