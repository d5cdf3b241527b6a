/*
 * Plain data holder for debug user choices: the selected server, the selected user index and the
 * user list.
 */
using System.Collections.Generic;

namespace com.fentavan.game.model {
    public class DebugUserConfig
    {
        public int selectServerIndex;
        public int selectIndex;
        public List<string> userList;
    }
}
