/*
 * Deserializes two string ids, equipBagId and itemBagId. It then fills the EquipBagStruct and the
 * FightAttributeStruct created in the constructor, in that order, each through its own Read.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class WingTalentResponse : BaseReadProtocol
    {
        public string equipBagId;
        public string itemBagId;
        public EquipBagStruct info;
        public FightAttributeStruct fightStrcut;
        public WingTalentResponse()
        {
            info = new EquipBagStruct();
            fightStrcut = new FightAttributeStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            equipBagId = netReader.ReadString16();
            itemBagId = netReader.ReadString16();
            info.Read(netReader);
            fightStrcut.Read(netReader);
        }
    }
}
