/*
 * Holds a plain login record of address, name and server id. The module over DebugDB keeps a
 * reference to a DebugView, and its Init registers nothing.
 */
using com.fentavan.net.socket;
using Script.core.fairy;

namespace game
{
    public class DebugLoginModel
    {
        public string ip;
        public string name;
        public int serverId;
        public DebugLoginModel(string ip,string name, int serverId)
        {
            this.ip = ip;
            this.name = name;
            this.serverId = serverId;
        }
    }

    public class DebugModule : com.fentavan.mvc.module.BasicModule<DebugDB>
    {
        public DebugView debugView;

        public override void Init()
        {
        }
    }
}
