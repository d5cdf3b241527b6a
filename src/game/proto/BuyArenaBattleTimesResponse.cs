/*
 * Decodes an arena challenge purchase as five integers in a fixed order: result code, challenges
 * left today, challenges bought today, cost of the next purchase, and free ad uses left.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class BuyArenaBattleTimesResponse : com.fentavan.net.socket.BaseReadProtocol{

        //信息
        public int msg;
        //今日剩余挑战次数
        public int battleCountToday;
        //今日购买挑战次数
        public int battleCountBuy;
        //下次购买所需消耗额度
        public int buyCount;
        //今日剩余领取额度广告免费次数
        public int adTimes;

        public BuyArenaBattleTimesResponse(){

        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.msg = netReader.ReadVaryInt();
            this.battleCountToday = netReader.ReadVaryInt();
            this.battleCountBuy = netReader.ReadVaryInt();
            this.buyCount = netReader.ReadVaryInt();
            this.adTimes = netReader.ReadVaryInt();
        }
    }
}
