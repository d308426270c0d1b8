using System;

namespace Calvito.WTClass
{
    public class Api_Story
    {
        public string Data_Int(string outid)
        {
            throw new NotImplementedException();
        }

        public string ThinlinkJson(string outid)
        {
            throw new NotImplementedException();
        }

        public string Story_NodeAdd(string docid, string treeid, string inttop, string intleft)
        {
            throw new NotImplementedException();
        }

        public string Story_NodeEdit(string treeid, string nodename, string inttop, string intleft)
        {
            throw new NotImplementedException();
        }

        public string Story_NodeDel(string docid, string sourceId)
        {
            throw new NotImplementedException();
        }

        public string Story_NodeSaver(string t_cid, string t_ctop, string t_cleft)
        {
            throw new NotImplementedException();
        }

        public string Story_LinksAdd(string docid, string sourceId, string targetId)
        {
            throw new NotImplementedException();
        }

        public string Story_LinksEdit(string linkname, string docid, string sourceId, string targetId)
        {
            throw new NotImplementedException();
        }

        public string Story_LinksDel(string docid, string sourceId, string targetId)
        {
            throw new NotImplementedException();
        }

        public string Story_LinksAllDel(string docid)
        {
            throw new NotImplementedException();
        }

        public string Story_Links_Check(string docid, string sourceId, string targetId)
        {
            throw new NotImplementedException();
        }

        public string Story_AllSaver(string json_data)
        {
            throw new NotImplementedException();
        }
        public class Story_Info
        {
        }

        public static Story_Info Story_TreeData(string sid)
        {
            throw new NotImplementedException();
        }
    }
}
