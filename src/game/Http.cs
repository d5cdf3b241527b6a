/*
 * Sends HTTP requests as Unity coroutines run on the shared gameMain behaviour, so gameMain must
 * be assigned before any public method is called, and callbacks fire on a later frame rather than
 * inside the call. Post turns a key/value map into a UTF-8 JSON body. The Login and LoggedExit
 * helpers build fixed JSON headers plus their own body fields and send them through Post. The two
 * Get overloads download either a texture, which is also cached in LocalDB.httpImg by URL, or raw
 * text.
 */
using UnityEngine;
using UnityEngine.Networking;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System.Text;

namespace game
{
    public static class Http
    {
        /// <summary>
        /// Every coroutine started here runs on this behaviour; this class never assigns it, so it
        /// must be set from outside.
        /// </summary>
        public static MonoBehaviour gameMain;

        /// <summary>
        /// 发送Post请求
        /// </summary>
        public static void Post(string url,Action<string> callback= null,Dictionary<string, string> header = null, Dictionary<string, System.Object> data = null)
        {

            GameLog.CaoInfo1("url:   " + url);
            gameMain.StartCoroutine(_Post(url, callback, header,  data));
        }
        private static IEnumerator _Post(string url, Action<string> callback= null, Dictionary<string, string> header = null, Dictionary<string, System.Object> data = null)
        {
            // A null map is replaced by an empty one, so the body becomes the JSON text "{}"
            // instead of no body at all.
            if (data == null)
            {
                data = new Dictionary<string, System.Object>();
            }
            byte[] b = System.Text.Encoding.UTF8.GetBytes(JsonMapper.ToJson(data));
            
            // Passing a body makes WWW send a POST, and the optional headers are attached only
            // when they are given.
            WWW w = header == null ? new WWW(url, b) : new WWW(url, b, header);

            yield return w;

            // The callback receives w.text with no error check, so an error response reaches it as
            // ordinary text.
            if (callback != null)
            {
                callback(w.text);
            }
        }



        public static void Get(string url, Action<Texture> callback = null,Dictionary<string,string> header = null)
        {
            gameMain.StartCoroutine(_Get(url, callback,header));
        }

        private static IEnumerator _Get(string url,Action<Texture> callback = null, Dictionary<string, string> header = null)
        {
			UnityWebRequest w = UnityWebRequestTexture.GetTexture(url);
            if (header != null)
            {
                foreach (KeyValuePair<string,string> entry  in header)
                {
                    w.SetRequestHeader(entry.Key, entry.Value);
                }
            }
            yield return w.SendWebRequest();

            // On a network or HTTP error the callback gets null instead of a texture, so every
            // callback must handle null.
            if (w.isNetworkError || w.isHttpError)
            {
                Debug.Log(w.error);
                if (callback !=null)callback(null);
            }
            else
            {
				Texture2D texture = DownloadHandlerTexture.GetContent(w);
                // Only the first successful download of a URL is cached; a later download of the
                // same URL still reaches the callback but leaves the stored texture unchanged.
                if (!LocalDB.httpImg.ContainsKey(url))
                {
                    LocalDB.httpImg.Add(url,texture);
                }
                if (callback != null)callback(texture);
            }
        }





        /// <summary>
        /// The compiler picks this text overload over the texture one by the callback's parameter
        /// type.
        /// </summary>
        public static void Get(string url,Action<string> callback = null, Dictionary<string, string> header = null)
        {
            gameMain.StartCoroutine(_Get(url, callback, header));
        }
        private static IEnumerator _Get(string url, Action<string> callback = null, Dictionary<string, string> header = null)
        {
            UnityWebRequest w = UnityWebRequest.Get(url);
            if (header != null)
            {
                foreach (KeyValuePair<string, string> entry in header)
                {
                    w.SetRequestHeader(entry.Key, entry.Value);
                }
            }

            yield return w.SendWebRequest();


            // Unlike the texture variant, this one makes no error check, so the callback gets
            // whatever body text arrived.
            if (callback != null) callback(w.downloadHandler.text);
        }



        /// <summary>
        /// Posts the account and password as JSON with the same three headers every login helper
        /// uses, and the callback gets the raw response text from Post.
        /// </summary>
        public static void Login(string url,string account,string password,Action<string> callback)
        {

            Dictionary<string, string> header;
            header = new Dictionary<string, string>();
            header.Add("Content-Type", "application/json; charset=utf-8");
            header.Add("securityKey", "YOUR_SECURITY_KEY");
            header.Add("appId", "YOUR_APP_ID");

            Dictionary<string, object> data;
            data = new Dictionary<string, object>();
            data.Add("account", account);
            data.Add("password", password);
            Http.Post(url, callback, header, data);
        }

        /// <summary>
        /// Same request shape, but it carries account, name and identity card instead of a
        /// password.
        /// </summary>
        public static void Login(string url, string account, string userName, string identityCard, Action<string> callback)
        {
            Dictionary<string, string> header;
            header = new Dictionary<string, string>();
            header.Add("Content-Type", "application/json; charset=utf-8");
            header.Add("securityKey", "YOUR_SECURITY_KEY");
            header.Add("appId", "YOUR_APP_ID");

            Dictionary<string, object> data;
            data = new Dictionary<string, object>();
            data.Add("account", account);
            data.Add("name", userName);
            data.Add("card", identityCard);
            Http.Post(url, callback, header, data);
        }

        /// <summary>
        /// Token-only variant of the same login request.
        /// </summary>
        public static void Login(string url,string token,Action<string> callback)
        {
            Dictionary<string, string> header;
            header = new Dictionary<string, string>();
            header.Add("Content-Type", "application/json; charset=utf-8");
            header.Add("securityKey", "YOUR_SECURITY_KEY");
            header.Add("appId", "YOUR_APP_ID");

            Dictionary<string, object> data;
            data = new Dictionary<string, object>();
            data.Add("token", token);
            Http.Post(url, callback, header, data);
        }



        /// <summary>
        /// Posts the token together with areaId, which JsonMapper writes as a JSON number rather
        /// than a string.
        /// </summary>
        public static void LoggedExit(string url, string token,int areaId, Action<string> callback)
        {

            Dictionary<string, string> header;
            header = new Dictionary<string, string>();
            header.Add("Content-Type", "application/json; charset=utf-8");
            header.Add("securityKey", "YOUR_SECURITY_KEY");
            header.Add("appId", "YOUR_APP_ID");

            Dictionary<string, object> data;
            data = new Dictionary<string, object>();
            data.Add("token", token);
            data.Add("areaId", areaId);

            Http.Post(url, callback, header, data);


        }






    }
}
