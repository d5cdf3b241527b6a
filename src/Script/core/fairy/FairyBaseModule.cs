/*
 * Base for modules that talk over the socket held by the FairyMvcSession singleton; onCmd and
 * offCmd add and remove a handler for one command id on that socket.
 */
using com.fentavan.mvc.module;
using com.fentavan.net.socket;
using Script.core.fairy.mvc;

namespace Script.core.fairy
{
    public class FairyBaseModule<D> : BasicModule<D> where D : class
    {
        protected NetWebSocket netWebSocket;
        protected FairyMvcSession fairyMvcSession;

        public FairyBaseModule()
        {
            fairyMvcSession = FairyMvcSession.instance;
            // The socket is read only once, here. The session's socket must be assigned before any
            // module is constructed, and a later reassignment is not seen.
            netWebSocket = fairyMvcSession.netWebSocket;
        }

        public void onCmd(short cmd, CmdResponse cmdResponse)
        {
            netWebSocket.AddCmdListener(cmd, cmdResponse);
        }

        public void offCmd(short cmd, CmdResponse cmdResponse)
        {
            netWebSocket.RemoveCmdListener(cmd, cmdResponse);
        }
    }
}
