using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using com.fentavan.mvc.model;
using game.model;
using game.proto;
using UnityEngine;

namespace game
{
    /// <summary>
    /// The player's mailbox, keyed by mail id. A mail counts as done once read (receiveType 1) or
    /// once its attachments are drawn (receiveType 2); any other mail keeps the red point on.
    /// </summary>
    public class MailDB : BaseModel
    {
        public Dictionary<string, MailModel> mailModelDic = new Dictionary<string, MailModel>();

        /// <summary>
        /// True once the mailbox list has come from the server since login.
        /// </summary>
        public bool isGetServer;
        public bool haveMail;
        public int heroNum;
        public int equipNum;

        /// <summary>
        /// A mail already held keeps its fetched content and takes the new mailbox data.
        /// </summary>
        public void AddMail(MailboxStruct mailbox)
        {
            MailModel model;
            if (mailModelDic.TryGetValue(mailbox.id, out model))
            {
                model.mailboxStruct = mailbox;
                model.isRead = mailbox.isRead != 0;
            }
            else
            {
                mailModelDic[mailbox.id] = new MailModel(mailbox);
            }
        }

        /// <summary>
        /// Null when no mail has this id.
        /// </summary>
        public MailModel ReturnMail(string id)
        {
            MailModel model;
            mailModelDic.TryGetValue(id, out model);
            return model;
        }

        /// <summary>
        /// A new list of all mails, sorted by sort when given.
        /// </summary>
        public List<MailModel> GetMaiList(Comparison<MailModel> sort = null)
        {
            var list = mailModelDic.Values.ToList();
            if (sort != null)
            {
                list.Sort(sort);
            }
            return list;
        }

        /// <summary>
        /// Drops the mails that are done, as the server does on "delete read".
        /// </summary>
        public void removeIsReadMail()
        {
            foreach (var id in mailModelDic.Keys.ToList())
            {
                if (IsDone(mailModelDic[id]))
                {
                    mailModelDic.Remove(id);
                }
            }
        }

        /// <summary>
        /// Stores whether any mail is pending in the per-player key "mailItem"+id (0 shows the
        /// world view's dot, 1 hides it), sets each mail's badge under MailRoot and tells the
        /// views through NC.Mail_RedPoint.
        /// </summary>
        public void InitMailRedPoint()
        {
            bool pending = false;
            foreach (var model in mailModelDic.Values)
            {
                int red = IsDone(model) ? 0 : 1;
                if (red == 1)
                {
                    pending = true;
                }
                RedPointManager.SetAndCheck(string.Format(RedPointPaths.MailListItem, model.mailboxStruct.id), red);
            }
            if (DB.MainDB != null && DB.MainDB.playerInfoStruct != null)
            {
                PlayerPrefs.SetInt("mailItem" + DB.MainDB.playerInfoStruct.id, pending ? 0 : 1);
            }
            Mvc.Send(NC.Mail_RedPoint, pending);
        }

        public override void Clear()
        {
            mailModelDic.Clear();
            isGetServer = false;
            haveMail = false;
            heroNum = 0;
            equipNum = 0;
        }

        bool IsDone(MailModel model)
        {
            var mail = model.mailboxStruct;
            if (mail.receiveType == 1)
                return mail.isRead != 0;
            if (mail.receiveType == 2)
                return mail.isDraw != 0;
            return true;
        }
    }
}
