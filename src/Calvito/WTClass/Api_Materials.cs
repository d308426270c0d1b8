using System;

namespace Calvito.WTClass
{
    public class Api_Materials
    {
        public string Materials_Show(string guid)
        {
            throw new NotImplementedException();
        }
    }
}
