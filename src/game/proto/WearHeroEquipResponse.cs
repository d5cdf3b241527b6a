/*
 * Deserializes heroEquipUid and then three nested structs created in the constructor: a
 * HeroEquipStruct and two FightAttributeStruct values.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class WearHeroEquipResponse : BaseReadProtocol
    {
        public string heroEquipUid;
        public HeroEquipStruct heroEquipStruct;
        public FightAttributeStruct previousStrcut;
        public FightAttributeStruct fightStrcut;
        public WearHeroEquipResponse()
        {
            heroEquipStruct = new HeroEquipStruct();
            previousStrcut = new FightAttributeStruct();
            fightStrcut = new FightAttributeStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            heroEquipUid = netReader.ReadString16();
            heroEquipStruct.Read(netReader);
            // previousStrcut and fightStrcut share a type, so only their read order separates
            // them.
            previousStrcut.Read(netReader);
            fightStrcut.Read(netReader);
        }
    }
}
