/*
 * Declares the login reply shapes: HttpLoginResponse extends the base response with a data field,
 * and Data holds ids, token, times, channel, user info, server and a code.
 */
using Newtonsoft.Json;

namespace game.httpProtocol.Login
{
    public class HttpLoginResponse : Script.game.httpProtocol.BaseHttpResponse
    {
        public Script.game.httpProtocol.LoginHttpData data;
    }

    public class Data
    {
        public string id;
        public long lastLoginTime;
        public string token;
        public long time;
        public string userKey;
        public int channelId;
        public Script.game.httpProtocol.UserInfoHttpData userInfo;
        public Script.game.httpProtocol.ServerHttpData server;
        public short code;
    }



}
