/*
 * Wraps one mailbox entry, holding its read flag and, once loaded, its full mail content, and
 * formats the remaining lifetime and the send date for display.
 */
using System;
using game.common;
using game.proto;

namespace game.model
{
    public class MailModel
    {
        public MailboxStruct mailboxStruct;
        public MyMailStruct contextMailStruct;
        public int lastTime;
        public int sendTime;
        public bool isRead;

        public MailModel(MailboxStruct mailboxStruct)
        {
            this.mailboxStruct = mailboxStruct;
            // Any non-zero server value counts as read.
            isRead = mailboxStruct.isRead != 0;
        }

        public bool HasMainContext()
        {
            return contextMailStruct != null;
        }

        public void InitContextMail(MyMailStruct contextMailStruct)
        {
            this.contextMailStruct = contextMailStruct;
            RefreshLastTime();
        }

        /// <summary>
        /// Returns only the largest non-zero unit of the time left until deleteTime. Example: 1 day
        /// 5 hours shows as days, 0 days 3 hours shows as hours, and anything shorter shows as
        /// minutes.
        /// </summary>
        public string RefreshLastTime()
        {
            var timeSpan = TimeUtils.GetCountdownTime(mailboxStruct.deleteTime);
            if (timeSpan.Days > 0)
            {
                return string.Format("{0}天", Math.Floor((decimal)timeSpan.Days));
            }
            else if (timeSpan.Hours > 0)
            {
                return string.Format("{0}小时", Math.Floor((decimal)timeSpan.Hours));
            }
            else
            {
                return string.Format("{0}分钟", Math.Floor((decimal)timeSpan.Minutes));
            }
        }

        public string RefreshSendTime()
        {
            // sendTime × 10000 ticks is sendTime milliseconds after the 1970 epoch, shifted to the
            // local zone; only the year, month and day are printed.
            var startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 01, 01));
            return startTime.AddTicks(mailboxStruct.sendTime * 10000).Year + "年" + startTime.AddTicks(mailboxStruct.sendTime * 10000).Month + "月" + startTime.AddTicks(mailboxStruct.sendTime * 10000).Day + "日";
        }
    }
}
