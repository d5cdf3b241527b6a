/*
 * Decodes a shop purchase result: the bought entry's unique ID as a string, then how many more of
 * it may still be bought.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class ActivityShopBuyResponse : com.fentavan.net.socket.BaseReadProtocol{

        //唯一ID
        public string soleId;
        //剩余购买数量
        public int residueBuyCount;

        public ActivityShopBuyResponse(){

        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.soleId = netReader.ReadString16();
            this.residueBuyCount = netReader.ReadVaryInt();
        }
    }
}
