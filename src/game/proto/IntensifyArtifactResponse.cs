/*
 * Decodes an artifact upgrade result: the bag ID, seven integers for level caps, current level,
 * experience and passive skill state, the hero bag ID, then the hero's attribute panel.
 */
using UnityEngine;
using game.proto;
namespace game.proto{
    public class IntensifyArtifactResponse : com.fentavan.net.socket.BaseReadProtocol{

        //神器唯一ID
        public string bagId;
        //当前等阶最高等级
        public int topLv;
        //阶段可达到最高等级
        public int maxIntensifyLv;
        //神器当前强化等级
        public int intensifyLv;
        //进度条当前经验
        public int IntensifyExp;
        //被动技能 技能ID
        public int passiveSkillId;
        //被动技能 等级
        public int passiveSkillLv;
        //被动技能 最高等级
        public int maxPassiveSkillLv;
        //英雄穿戴神器ID 若为空，强化后更新对应神器进英雄
        public string heroBagId;
        //面板
        public HeroAttrStruct panelStruct;

        public IntensifyArtifactResponse(){
            // The panel is allocated up front because Read fills the existing panel in place
            // rather than assigning a new one.
            this.panelStruct = new HeroAttrStruct();
        }

        public override void Read(com.fentavan.stream.NetReaderStream netReader){
            this.bagId = netReader.ReadString16();
            this.topLv = netReader.ReadVaryInt();
            this.maxIntensifyLv = netReader.ReadVaryInt();
            this.intensifyLv = netReader.ReadVaryInt();
            this.IntensifyExp = netReader.ReadVaryInt();
            this.passiveSkillId = netReader.ReadVaryInt();
            this.passiveSkillLv = netReader.ReadVaryInt();
            this.maxPassiveSkillLv = netReader.ReadVaryInt();
            this.heroBagId = netReader.ReadString16();
            // The panel is read last and parses its own fields from the rest of the stream.
            this.panelStruct.Read(netReader);
        }
    }
}
