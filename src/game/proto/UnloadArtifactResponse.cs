/*
 * Decodes an unload result: the hero bag ID, the removed artifact's bag ID, then the hero's
 * attribute panel. The panel is read in place into the instance allocated in the constructor.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class UnloadArtifactResponse : com.fentavan.net.socket.BaseReadProtocol{

        //英雄背包ID
        public string heroBagId;
        //神器背包ID
        public string bagId;
        //英雄属性
        public HeroAttrStruct panelStruct;

        public UnloadArtifactResponse(){
            this.panelStruct = new HeroAttrStruct();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.heroBagId = netReader.ReadString16();
            this.bagId = netReader.ReadString16();
            this.panelStruct.Read(netReader);
        }
    }
}
