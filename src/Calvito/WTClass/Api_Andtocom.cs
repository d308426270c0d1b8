using System;

namespace Calvito.WTClass
{
    public class Api_Andtocom
    {
        public string CalviToDownBox(string bookguid, string catalog_guid, string mode, string guid, string title, string fen)
        {
            throw new NotImplementedException();
        }

        public string CalviToDownApi(string bookguid, string catalog_guid, string mode, string guid)
        {
            throw new NotImplementedException();
        }
    }
}
