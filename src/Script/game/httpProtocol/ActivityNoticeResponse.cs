/*
 * Notice HTTP response holding a message, a short status code and one NoticeData.
 */
using System;
using Newtonsoft.Json;

namespace Script.game.httpProtocol
{
    public class ActivityNoticeResponse
    {
        public string msg;
        public Int16 code;
        public NoticeData data;
    }
}
