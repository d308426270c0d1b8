using System;

namespace Calvito.WTClass
{
    public class Api_Automatic_Save
    {
        public string Automatic_Save(string guid, string mode, string tcontent, int words)
        {
            throw new NotImplementedException();
        }
    }
}
