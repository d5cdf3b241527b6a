/*
 * Files chat messages pushed by the server into the module's ChatDB. Every pushed message goes
 * into chatList. Its type also decides a second list: world (1), association (2), or a per-sender
 * private store (3). A private message whose sender id is the player's own is not added to that
 * store. A Receive_Message notice carrying the message follows in every case.
 */
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Script.core.fairy;
using Script.game.db;
using UnityEngine.Events;
using game.proto;
using game.constant;
using com.fentavan.mvc;

namespace game.module.Chat
{
    public class ChatModule : FairyBaseModule<ChatDB>
    {
        
        public override void Init()
        {
           onCmd(CmdConst.S_PushChatMessage, S_PushChatMessage);

           onCmd(CmdConst.S_SendChatMessage, S_SendChatMessage);

        }

        void S_SendChatMessage(object data)
        {
            var response = (SendChatMessageResponse) data;

     
        }

        void S_PushChatMessage(object data)
        {
            var response = (PushChatMessageResponse) data;
            GameLog.EltaviaInfo1("有消息");
            selfDB.chatList.Add(response);
            // Messages with a type other than 1, 2 or 3 are kept only in chatList.
            if (response.type == 1)
            {
                selfDB.worldMessageList.Add(response);
            }
            else if(response.type == 2)
            {
                selfDB.associationMessageList.Add(response);
            }
            else if (response.type == 3)
            {
                if (response.playerId != DB.MainDB.playerInfoStruct.id)
                {
                    // Private messages are grouped by sender id, with that sender's name and head
                    // URL kept alongside.
                    selfDB.AddMessageByPrivate(response.playerId, response.name, response.headUrl, response);
                }

            }

            Mvc.Send(NC.Receive_Message,response);
        }
        
    }
}
