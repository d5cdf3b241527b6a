/*
 * Serializes an array of bag IDs and a type flag: the array length, each ID as a string, then the
 * type. bagIds must be set before Write, since its Length is read.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class StarSellAcquireRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //背包ID数组
        public string[] bagIds;
        //0出售 1卖出
        public int type;

        public StarSellAcquireRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            int bagIdsLen = bagIds.Length;
            netWriter.WriteVaryNum(bagIdsLen);
            for(int bagIdsIdx = 0;bagIdsIdx < bagIdsLen;bagIdsIdx++){
                netWriter.WriteString16(bagIds[bagIdsIdx]);
            }
            netWriter.WriteVaryNum(this.type);

        }
	}
}
