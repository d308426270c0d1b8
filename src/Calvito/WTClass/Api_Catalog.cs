using System;

namespace Calvito.WTClass
{
    public class Api_Catalog
    {
        public string Catalog_List(string bookguid, string mode, string thide, string torder)
        {
            throw new NotImplementedException();
        }

        public string Catalog_ByBook(string bookguid, string mode)
        {
            throw new NotImplementedException();
        }

        public string Catalog_Edit(string guid)
        {
            throw new NotImplementedException();
        }

        public string Catalog_Save(string guid, string tname)
        {
            throw new NotImplementedException();
        }

        public string Catalog_Add(string flag, string mode, string bookg_uid, string catalog_guid)
        {
            throw new NotImplementedException();
        }

        public string Catalog_Del(string t_guid)
        {
            throw new NotImplementedException();
        }

        public string Catalog_DragOrder(string formdata)
        {
            throw new NotImplementedException();
        }

        public string Catalog_Action(string flag, string guid)
        {
            throw new NotImplementedException();
        }
    }
}
