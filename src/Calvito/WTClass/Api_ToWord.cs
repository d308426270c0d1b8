using System;

namespace Calvito.WTClass
{
    public class Api_ToWord
    {
        public string GetWinFrmToWord(string flag, string guid)
        {
            throw new NotImplementedException();
        }
    }
}
