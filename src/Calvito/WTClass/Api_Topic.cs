using System;

namespace Calvito.WTClass
{
    public class Api_Topic
    {
        public string Topic_Show(string guid, string mode)
        {
            throw new NotImplementedException();
        }

        public string Doc_Format_Api(string tcontent)
        {
            throw new NotImplementedException();
        }

        public string Doc_CharacterList(string guid, string flag, string cid, string sword)
        {
            throw new NotImplementedException();
        }

        public string Doc_CharacterGroup(string bookguid, string cguid)
        {
            throw new NotImplementedException();
        }

        public string Doc_SetupList(string bookguid)
        {
            throw new NotImplementedException();
        }

        public string Doc_SynopsisList(string bookguid)
        {
            throw new NotImplementedException();
        }

        public string Doc_AfflatusList(string guid, string flag, string sword)
        {
            throw new NotImplementedException();
        }

        public string Perview_Topic(string guid, string hisd_guid, string flag)
        {
            throw new NotImplementedException();
        }

        public string Topic_Restore(string guid, string hisd_guid)
        {
            throw new NotImplementedException();
        }

        public string Topic_History_Del(string guid)
        {
            throw new NotImplementedException();
        }

        public string Doc_HistoryList(string guid)
        {
            throw new NotImplementedException();
        }

        public string Exchange_Box()
        {
            throw new NotImplementedException();
        }

        public string Exchange_Word(string t_flag, string t_content)
        {
            throw new NotImplementedException();
        }
    }
}
