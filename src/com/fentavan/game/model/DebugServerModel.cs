/*
 * Plain data holders for a debug server list, where each entry has an index, name, ip and port,
 * plus the selected index.
 */
using System.Collections.Generic;

namespace com.fentavan.game.model {
    public class DebugServerConfig
    {
        public int selectIndex;
        public List<DebugServerModel> serverList;
    }

    public class DebugServerModel
    {
        public int index;
        public string name;
        public string ip;
        public int port;
    }
}
