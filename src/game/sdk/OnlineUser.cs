/*
 * A serializable holder of string fields and one integer. It has no constructor or logic, so every
 * string is null and sdkId is 0 until populated.
 */
using System;
using Newtonsoft.Json;
namespace game.sdk
{
    //http请求返回实体类
    [Serializable]
    public class OnlineUser
    {
        public string openId;//充值SDK
        public string userId;//充值SDK
        public int sdkId;//充值SDK

        public string token;
        public string account;
        public string ts;
        //充值OrderId
        public string orderId;
        //充值金额
        public string money;
        public string code;
        public string name;
        public string msg;
        public string cert;
        public string age;
        public string roleLv;//角色等级
    }
}
