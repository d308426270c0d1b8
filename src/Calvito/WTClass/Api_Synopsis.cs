using System;

namespace Calvito.WTClass
{
    public class Api_Synopsis
    {
        public string Synopsis_List(string guid, string order)
        {
            throw new NotImplementedException();
        }

        public string Synopsis_Act(string cguid, string guid)
        {
            throw new NotImplementedException();
        }

        public string Synopsis_Save(string book_guid, string cguid, string t_guid, string t_time, string t_title, string t_content)
        {
            throw new NotImplementedException();
        }

        public string Synopsis_Delete(string guid)
        {
            throw new NotImplementedException();
        }

        public string Synopsis_ToOrder(string josndata)
        {
            throw new NotImplementedException();
        }
    }
}
