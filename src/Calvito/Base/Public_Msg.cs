/*
 * Reply envelope serialized by Base_Code.Json, holding a status code, a message and the payload.
 */
namespace Calvito.Base
{
    public class Public_Msg<T>
    {
        public int code;
        public string msg;
        public T data;
    }
}
