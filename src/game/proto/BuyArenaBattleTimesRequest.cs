/*
 * Buys extra arena challenges, sending one integer that says whether the purchase is paid for by
 * an ad or by currency.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class BuyArenaBattleTimesRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //是否免费刷新 1广告 0付费
        public int isAD;

        public BuyArenaBattleTimesRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteVaryNum(this.isAD);

        }
	}
}
