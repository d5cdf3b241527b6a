/*
 * Holds one private-chat partner's name, head image url and player id, together with the list of
 * pushed chat messages.
 */
using System.Collections.Generic;
using game.proto;

namespace game.model
{
    /// <summary>
    /// 私聊数据
    /// </summary>
    public class PrivatePlayerModel
    {
        /// <summary>
        /// 最后的聊天玩家信息名
        /// </summary>
        public string playerName;

        public string headUrl;
        public string playerId;

        public List<PushChatMessageResponse> list;
        
    }
}
