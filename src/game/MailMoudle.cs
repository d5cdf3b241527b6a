/*
 * Handles the mail server responses and keeps the mail data in sync. A full mailbox arrives at
 * login through `TakeServer` or `GetServerMails`, and single mails are pushed as they come. Claim
 * and delete results flag or remove mails in `MailDB`. After each change the red-point state is
 * recomputed, and an open `mailView` is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.constant;
using game.model;
using game.proto;
using game.protocol;
using Script.core.fairy;
using UnityEngine;

namespace game
{
    public class MailMoudle : FairyBaseModule<MailDB>
    {
        public MailView mailView;
        /// <summary>
        /// Compared against "1" in `S_DeleteMail`; only that value triggers removing read mails
        /// from the local list.
        /// </summary>
        private string deleteMailId = "1";
        private string drawMailId = "1";
        public override void Init()
        {
            onCmd(CmdConst.S_MyMailbox, S_MyMailbox);
            onCmd(CmdConst.S_PushMailBox, S_PushMailBox);
            onCmd(CmdConst.S_DeleteMail, S_DeleteMail);
            onCmd(CmdConst.S_DrawMail, DrawMail);
        }

        private void DrawMail(object data)
        {
            DrawMailResponse a = (DrawMailResponse)data;
            if (a.msg == 1)
            {
                // An id of "-1" marks a claim-all result whose claimed ids come in `mailsId`.
                if (a.id == "-1") //一键领取
                {
                    Dictionary<string, MailModel> miv = new Dictionary<string, MailModel>();
                    foreach (KeyValuePair<string, MailModel> item in DB.MailDB.mailModelDic.ToArray())
                    {
                        // The unclaimed check runs before this mail is marked as drawn below, so
                        // `miv` counts every attachment mail that was waiting when the response
                        // arrived.
                        if (item.Value.mailboxStruct.receiveType == 2 && item.Value.mailboxStruct.isDraw == 0)
                        {
                            miv.Add(item.Key, item.Value);
                        }
                        for (int i = 0; i < a.mailsId.Length; i++)
                        {
                            if(item.Key == a.mailsId[i])
                            {
                                item.Value.mailboxStruct.isDraw = 1;
                                if(item.Value.contextMailStruct != null)
                                {
                                    item.Value.contextMailStruct.isDraw = 1;
                                }
                            }
                        }
                    }
                    //如果只有附件没有道具的邮件数量大于领取数量，则背包已满
                    if (miv.Count > a.mailsId.Length)
                    {
                        Mvc.Open(MessagePopupView.Name, "背包已满，请先清理背包。");
                    }
                }
                else
                {
                    // A single claim matches on `mailboxStruct.id` instead of the dictionary key,
                    // and walks a copy of the keys.
                    List<string> idList = selfDB.mailModelDic.Keys.ToList();
                    for (int i = 0; i < idList.Count; i++)
                    {
                        if (selfDB.mailModelDic[idList[i]].mailboxStruct.id == a.id)
                        {
                            selfDB.mailModelDic[idList[i]].mailboxStruct.isDraw = 1;
                        }
                    }
                }
            }
            // Recomputed even when `msg` is not 1, so the red point follows the current local
            // state after any claim response.
            selfDB.InitMailRedPoint();
              
        }

        //登录获取
        public override void TakeServer()
        {
            SocketRequests.MyMailbox();
        }

        //单个邮件增加
        private void S_PushMailBox(object data)
        {
            PushMailBoxResponse a = (PushMailBoxResponse)data;
            GameLog.CaoInfo1("收到邮件");
            selfDB.AddMail(a.mailbox);
            // The per-player key is reset to 0 whenever a new mail is pushed.
            PlayerPrefs.SetInt("mailItem" + DB.MainDB.playerInfoStruct.id, 0);
            Mvc.Send(NC.Mail_RedPoint, true);
        }

        public void GetServerMails()
        {
            SocketRequests.MyMailbox();
        }

        //单个邮件删除
        private void S_DeleteMail(object data)
        {
            DeleteMailResponse a = (DeleteMailResponse)data;
            if (a.msg == 1)
            {
                GameLog.WenDebug("邮件删除之前数量：" + selfDB.mailModelDic.Count);
                // Only the "remove read mails" path changes local data and refreshes the list.
                // With any other value only the red point is recomputed.
                if(string.Equals(deleteMailId, "1"))//删除已读
                {
                    selfDB.removeIsReadMail();
                    GameLog.WenDebug("邮件删除之后数量：" + selfDB.mailModelDic.Count);
                    mailView.RefreshMailList();
                }
            }
            DB.MailDB.InitMailRedPoint();
            
        }

        //获取服务器返回邮件
        private void S_MyMailbox(object data)
        {
            // Set before parsing so the mail data is marked as loaded. `haveMail` only becomes
            // true here and is not reset when the list is empty.
            selfDB.isGetServer = true;
            MyMailboxResponse a = (MyMailboxResponse)data;
            selfDB.heroNum = a.heroNum;
            selfDB.equipNum = a.equipNum;
            if (a.mailbox.Count > 0)
            {
                selfDB.haveMail = true;
            }
            for (int i = 0; i < a.mailbox.Count; i++)
            {
                MailboxStruct c = a.mailbox[i];
                selfDB.AddMail(c);
            }
            // The list is rebuilt only when the view exists and is open; otherwise the view reads
            // `MailDB` when it next opens.
            if (mailView != null && mailView.isOpen)
            {
                mailView.InitMailList();
            }
            DB.MailDB.InitMailRedPoint();
            Mvc.Send(NC.Mail_RedPoint, true);
        }
    }
}
