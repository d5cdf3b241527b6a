/*
 * Sends event-tracking records over HTTP. Init stores the endpoint, game id and channel, resets
 * area, server and player to zero, and builds the shared request headers. It enables sending only
 * when a host is given. SetAreaServer and SetPlayerId update fields that later records embed. Dot
 * and PlayerDot each build a pipe-separated context string and post it with the game id.
 */
using System.Collections.Generic;
using UnityEngine;
using game;

namespace com.fentavan.manager {
    public class DotManager {
        /// <summary>
        /// Stays false until Init gets a non-empty host, so any Dot or PlayerDot call before that
        /// is dropped.
        /// </summary>
        public static bool IS_Open_Dot = false;

        static string playerId;
        static string host;
        static int gameId;
        static int area;
        static string channel;
        static int serverId;

        static Dictionary<string, string> header;

        /// <param name="channel">渠道</param>
        public static void Init(string host,int gameId,string channel) {
            DotManager.host = host;
            DotManager.gameId = gameId;
            DotManager.channel = channel;
            area = 0;
            serverId = 0;
            playerId = "0";
            IS_Open_Dot = true;
            // Runs after the flag is set to true, so a null or empty host turns sending back off.
            // A host of only spaces still counts as given.
            if(host == "" || host == null) {
                IS_Open_Dot = false;
            }

            Debug.Log("IS_Open_Dot:" + IS_Open_Dot.ToString());

            header = new Dictionary<string, string>();
            header.Add("Content-Type", "application/json; charset=utf-8");
            header.Add("securityKey", "YOUR_SECURITY_KEY");
            header.Add("appId", "YOUR_APP_ID");
        }

        public static void SetAreaServer(int area,int serverId) {
            Debug.Log("设置区ID：" + area + " 服ID:" + serverId);
            DotManager.area = area;
            DotManager.serverId = serverId;
        }

        public static void SetPlayerId(string playerId) {
            DotManager.playerId = playerId;
        }

        public static void Dot(int id, params object[] objs) {
            if (!IS_Open_Dot)
                return;

            Dictionary<string, object> dict = new Dictionary<string, object>();
            string context = GetData(id.ToString(), objs);
            dict.Add("gameId", gameId);
            dict.Add("context", context);
            // HttpResult ignores the response, so a failed post is not reported here.
            global::game.Http.Post(host, HttpResult, header, dict);
        }

        public static void PlayerDot(int id,params object[] objs) {
            if (!IS_Open_Dot)
                return;

            Dictionary<string, object> dict = new Dictionary<string, object>();
            string context = GetData(id.ToString(), objs);
            dict.Add("gameId", gameId);
            dict.Add("context", context);
            global::game.Http.Post(host, HttpResult, header, dict);
        }

        static string GetData(string id, object[] objs) {
            // Example: id 5, area 1, server 2, channel "a", player "0" and extra objects 7 and "x"
            // give "5|1|2|a|0|7|x". A null extra object adds an empty field.
            string context = id + "|" + area + "|" + serverId + "|" + channel + "|" + playerId;
            if (objs != null && objs.Length > 0) {
                for (int i = 0; i < objs.Length; i++) {
                    context = context + "|" + objs[i];
                }
            }
            return context;
        }

        static void HttpResult(string msg) { }
    }
}
