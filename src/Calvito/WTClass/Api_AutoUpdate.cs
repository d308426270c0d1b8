using System;
using System.Collections.Generic;
using Calvito.Base;

namespace Calvito.WTClass
{
    public class Api_AutoUpdate
    {
        public class RemoteInfo
        {
        }

        public Public_Msg<List<RemoteInfo>> SysCheckUpdate()
        {
            throw new NotImplementedException();
        }
    }
}
