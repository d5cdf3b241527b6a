using UnityEngine;

namespace game.sdk
{
    //SDK支付的参数
    public class PaymentBean 
    {
        public string gameName;//游戏的名称
        public string extn;//拓展字段，在服务器会原样返回
        public string orderId; //订单ID传-1，则不会传给充值点后台。
        public string goodsId;//商品ID
        public string goodsName;//商品名称
        /// <summary>
        /// Send "-1" for both server fields when no server has been chosen.
        /// </summary>
        public string serverName;//区服名称，下单时的区服，如未设置区服，则传入-1
        public string serverId;//区服ID，下单时的区服，如未设置区服，则传入-1
        public string roleId;//玩家角色ID
        public string roleName;//玩家角色名
        public string roleLevel;//玩家角色等级,必填
        public string unitPrice;//额度
        public int count;//个数
        public int roleBalance;//角色身上剩余的元宝
        public string roleVip;//角色vip等级,必填
        public string userParty; //帮派名称
        public string appname;//CP应用名称
        public string callbackUrl; //非SDK充值回调地址
        /// <summary>
        /// Example: if 1 yuan buys 100 gold ingots, exchangeRate is 100.
        /// </summary>
        public int exchangeRate;//游戏币兑换人名币比率（例如：1元购买100元宝,则游戏币兑换人民币比为100）
        public string gameMoneyName;//游戏币名称

        /// <summary>
        /// The defaults buy one unit of goodsId "0", so callers must set a real goodsId, price and
        /// role fields before paying.
        /// </summary>
        public PaymentBean()
        {
            goodsId = "0";
            count = 1;

        }

        
    }
}
