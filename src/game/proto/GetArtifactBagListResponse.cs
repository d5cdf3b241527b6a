/*
 * Decodes the artifact bag: a total artifact count, then a separately counted list of bag entries.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class GetArtifactBagListResponse : com.fentavan.net.socket.BaseReadProtocol{

        //神器总数量
        public int artifactAmount;
        //背包列表
        public List<ArtifactBagStruct> bagList;

        public GetArtifactBagListResponse(){

            this.bagList = new List<ArtifactBagStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.artifactAmount = netReader.ReadVaryInt();
            // This count sizes the loop. artifactAmount is a separate value, and nothing here
            // requires the two to agree.
            int bagListLen = netReader.ReadVaryInt();
            for(int bagListIdx = 0;bagListIdx < bagListLen;bagListIdx++){
                ArtifactBagStruct bagListPerData = new ArtifactBagStruct();
                bagListPerData.Read(netReader);
                bagList.Add(bagListPerData);
            }
        }
    }
}
