/*
 * One shared instance holds the NetWebSocket; the field starts null until some caller assigns it.
 */
using com.fentavan.net.socket;

namespace Script.core.fairy.mvc
{
    public class FairyMvcSession
    {
        private FairyMvcSession()
        {
        }

        public static readonly FairyMvcSession instance = new FairyMvcSession();

        public NetWebSocket netWebSocket;
    }
}
