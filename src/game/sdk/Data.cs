/*
 * Holds login data as a serializable class with a nested user info object and a few extra string
 * fields.
 */
using System;
using UnityEngine;

namespace game.sdk
{
    [Serializable]
    public class Data
    {
        public string id;
        public string lastLoginTime;
        public string token;
        public UserInfo userInfo;

        //老的字段暂时保留，方便老项目SDK兼容改造
        public string code;
        public string channelId;

        public string userKey;

        /// <summary>
        /// Only code, channelId and userKey start as empty strings; the other fields stay null
        /// until assigned.
        /// </summary>
        public Data()
        {
            code = "";
            channelId = "";
            userKey = "";
        }
    }
}
