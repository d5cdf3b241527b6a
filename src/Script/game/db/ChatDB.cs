/*
 * Holds chat state in memory. There are flat lists of pushed messages for the current user, the
 * world channel and the association channel, plus private conversations keyed by player id.
 * Private entries are created by AddMessageByPrivate, which can register a contact that has no
 * messages yet. GetPrivateChatMessage reads them and RemoveMessageByPrivate drops them. The flat
 * lists and the cached privatePlayerInfo are public fields, and no method here touches them.
 */
using game.model;
using game.proto;
using System.Collections.Generic;

namespace Script.game.db
{
    public class ChatDB : com.fentavan.mvc.model.BaseModel
    {
        /// <summary>
        /// 当前用户发送的消息
        /// </summary>
        public List<PushChatMessageResponse> chatList = new List<PushChatMessageResponse>();

        /// <summary>
        /// 推送世界消息
        /// </summary>
        public List<PushChatMessageResponse> worldMessageList = new List<PushChatMessageResponse>();

        /// <summary>
        /// 推送公会消息
        /// </summary>
        public List<PushChatMessageResponse> associationMessageList = new List<PushChatMessageResponse>();

        /// <summary>
        /// 私聊消息,key是玩家ID
        /// </summary>
        public Dictionary<string, PrivatePlayerModel> privateChatDic = new Dictionary<string, PrivatePlayerModel>();

        /// <summary>
        /// 私聊缓存对象(给企划用的)
        /// </summary>
        public PushChatMessageResponse privatePlayerInfo;

        /// <summary>
        /// 根据id获取对应的私聊消息列表
        /// </summary>
        /// <param name="playerId"></param>
        /// <returns></returns>
        public List<PushChatMessageResponse> GetPrivateChatMessage(string playerId)
        {
            // Returns the conversation's live list rather than a copy. Null covers both an unknown
            // player and a contact that was registered without messages.
            if (this.privateChatDic.ContainsKey(playerId) && this.privateChatDic[playerId].list != null)
            {
                return this.privateChatDic[playerId].list;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据玩家ID删除私聊
        /// </summary>
        /// <param name="playerId"></param>
        public void RemoveMessageByPrivate(string playerId)
        {
            // An absent id is ignored.
            if (this.privateChatDic.ContainsKey(playerId))
            {
                this.privateChatDic.Remove(playerId);
            }
        }

        /// <summary>
        /// 添加私聊消息
        /// </summary>
        /// <param name="playerId"></param>
        /// <param name="playerName"></param>
        /// <param name="headUrl"></param>
        /// <param name="data"></param>
        public void AddMessageByPrivate(string playerId, string playerName, string headUrl, PushChatMessageResponse data = null)
        {
            if (this.privateChatDic.ContainsKey(playerId))
            {
                // For a known contact a null message does nothing, and the stored name and head
                // url are not refreshed from the arguments.
                if (data == null) return;
                var list = this.privateChatDic[playerId].list;
                if (list != null)
                {
                    list.Add(data);
                    this.privateChatDic[playerId].list = list;
                }
                else
                {
                    // A contact created without a message has a null list, so its first message
                    // starts a new list.
                    var pushData = new List<PushChatMessageResponse>();
                    pushData.Add(data);
                    this.privateChatDic[playerId].list = pushData;
                }
            }
            else
            {
                var PrivatePlayerModel = new PrivatePlayerModel();
                PrivatePlayerModel.playerName = playerName;
                PrivatePlayerModel.headUrl = headUrl;
                PrivatePlayerModel.playerId = playerId;
                // A null message still registers the contact with a null list, so the contact
                // exists in privateChatDic before any message does.
                if (data == null)
                {
                    PrivatePlayerModel.list = null;
                }
                else
                {
                    PrivatePlayerModel.list = new List<PushChatMessageResponse>();
                    PrivatePlayerModel.list.Add(data);
                }
                this.privateChatDic.Add(playerId, PrivatePlayerModel);
            }
        }
    }
}
