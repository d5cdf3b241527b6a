/*
 * Decodes an equip result: three bag ID strings for the equipped artifact, the one it replaced and
 * the hero, then two counted lists of hero and artifact entries. Each list's count sits just
 * before its entries, so the artifact count is only read once every hero entry has been parsed.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
namespace game.proto{
    public class WearArtifactResponse : com.fentavan.net.socket.BaseReadProtocol{

        //装备位置神器背包ID
        public string bagId;
        //旧神器背包ID
        public string oldBagId;
        //原英雄背包ID
        public string heroBagId;
        //英雄列表
        public List<EquipFitterHeroStruct> heroList;
        //兼容性神器列表
        public List<EquipFitterArtifactStruct> artifactList;

        public WearArtifactResponse(){

            // Both lists are created here and Read only appends to them, so running Read twice on
            // one instance would mix old and new entries.
            this.heroList = new List<EquipFitterHeroStruct>();
            this.artifactList = new List<EquipFitterArtifactStruct>();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.bagId = netReader.ReadString16();
            this.oldBagId = netReader.ReadString16();
            this.heroBagId = netReader.ReadString16();
            int heroListLen = netReader.ReadVaryInt();
            for(int heroListIdx = 0;heroListIdx < heroListLen;heroListIdx++){
                EquipFitterHeroStruct heroListPerData = new EquipFitterHeroStruct();
                heroListPerData.Read(netReader);
                heroList.Add(heroListPerData);
            }
            int artifactListLen = netReader.ReadVaryInt();
            for(int artifactListIdx = 0;artifactListIdx < artifactListLen;artifactListIdx++){
                EquipFitterArtifactStruct artifactListPerData = new EquipFitterArtifactStruct();
                artifactListPerData.Read(netReader);
                artifactList.Add(artifactListPerData);
            }
        }
    }
}
