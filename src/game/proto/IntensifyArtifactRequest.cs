/*
 * Serializes an artifact upgrade: the target bag ID, a counted array of item IDs, a counted array
 * of material bag IDs, then the hero bag ID.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class IntensifyArtifactRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //背包神器ID
        public string bagId;
        //神器ID 数据字典数组
        public int[] itemIds;
        //材料背包ID 神器ID目录
        public string[] bagIds;
        //英雄穿戴神器ID 有值只穿戴，没有值只在神器背包中
        public string heroBagId;

        public IntensifyArtifactRequest(){

        }

        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteString16(this.bagId);
            // Each array is written as its length followed by its elements, so itemIds and bagIds
            // must both be set before Write. An empty array writes only a zero length.
            int itemIdsLen = itemIds.Length;
            netWriter.WriteVaryNum(itemIdsLen);
            for(int itemIdsIdx = 0;itemIdsIdx < itemIdsLen;itemIdsIdx++){
                netWriter.WriteVaryNum(itemIds[itemIdsIdx]);
            }
            int bagIdsLen = bagIds.Length;
            netWriter.WriteVaryNum(bagIdsLen);
            for(int bagIdsIdx = 0;bagIdsIdx < bagIdsLen;bagIdsIdx++){
                netWriter.WriteString16(bagIds[bagIdsIdx]);
            }
            netWriter.WriteString16(this.heroBagId);

        }
	}
}
