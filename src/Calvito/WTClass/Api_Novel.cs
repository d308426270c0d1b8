using System;

namespace Calvito.WTClass
{
    public class Api_Novel
    {
        public string Novel_List()
        {
            throw new NotImplementedException();
        }

        public string Book_Edit(string guid)
        {
            throw new NotImplementedException();
        }

        public string Book_Order(string guid, string flag)
        {
            throw new NotImplementedException();
        }

        public string Book_Save(string formdata)
        {
            throw new NotImplementedException();
        }

        public string Book_Preview(string guid)
        {
            throw new NotImplementedException();
        }

        public string Book_Del(string t_guid)
        {
            throw new NotImplementedException();
        }

        public string CoverLoadPic(string pic_data)
        {
            throw new NotImplementedException();
        }
    }
}
