/*
 * Field-only classes that mirror HTTP response bodies for server lists, login, notices, real-name
 * checks and registration. BaseHttpResponse carries code, cmd and error. RealNameResponse,
 * RegisterResponse and ServerListResponse extend it with a typed data field. HttpResponse<T>
 * repeats the same three fields with a generic payload. Server lists come in two shapes: areas
 * that contain ServerHttpData, and Servers entries that carry their ServerHttpData under areaInfo.
 */
using System;
using System.Collections.Generic;

namespace Script.game.httpProtocol
{    
    public class AreaHttpData
    {
        public int id;
        public string name;
        public int enabled;
        public int isNew;
        public List<ServerHttpData> servers;
    }

    public class AreaData
    {
        public int id;
        public List<ServerHttpData> servers;
    }

    public class BaseHttpResponse
    {
        /// <summary>
        /// Int16 limits code to the range -32768 to 32767, so a larger value in a response cannot
        /// be stored here.
        /// </summary>
        public Int16 code;
        public int cmd;
        public string error;
    }

    /// <summary>
    /// Serves endpoints that have no dedicated class; T is the shape of the data field.
    /// </summary>
    public class HttpResponse<T>
    {
        public Int16 code;
        public int cmd;
        public string error;
        public T data;
    }

    public class LoginHttpData
    {
        public long lastLoginTime;
        public string token;
        public long time;
        public string userKey;
        public string channelId;
        public UserInfoHttpData userInfo;
        public ServerHttpData server;
        public string id;
        public int autonym;
        /// <summary>
        /// The login payload carries its own code, separate from the envelope's code.
        /// </summary>
        public Int16 code;
    }

    public class NoticeData
    {
        public string id;
        public int location;
        public int rule;
        public string ruleDetail;
        public int playCount;
        public int forwardId;
        public string account;
        public string startTime;
        public string endTime;
        public int status;
        public string title;
        public string text;
        public int closeStatus;
    }

    /// <summary>
    /// Unlike ActivityNoticeResponse, this carries only the payload, with no code or message.
    /// </summary>
    public class NoticeResponse
    {
        public NoticeData data;
    }

    public class RealNameResponse: BaseHttpResponse
    {
        public RealNameData data;
    }

    public class RealNameData
    {
        public int age;
        public int code;
    }

    public class RegisterResponse: BaseHttpResponse
    {
        public Data data;
    }

    public class Data
    {
        public int code;
        public string account;
    }

    public class ServerHttpData
    {
        public int id;
        public string name;
        public string ip;
        public int port;
        public int isNew;
        public int enabled;
        public int areaId;
        public int status;
    }

    public class ServerListHttpData
    {
        public Int16 code;
        public List<AreaHttpData> areas;
    }

    public class ServerListResponse: BaseHttpResponse
    {
        public ServerListData data;
    }

    public class ServerListData
    {
        public List<Servers> servers;
        public Int16 code;
    }

    public class Servers
    {
        public int id;
        public string name;
        public int enabled;
        public int isNew;
        public int status;
        public List<ServerHttpData> areaInfo;
    }

    public class UserInfoHttpData
    {
        public string id;
        public string account;
        public string avatar;
        public int age;
    }
}
