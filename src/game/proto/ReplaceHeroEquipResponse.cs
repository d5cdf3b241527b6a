/*
 * Deserializes two string uids and then three nested structs: a HeroEquipStruct and two
 * FightAttributeStruct values. Each is created in the constructor and filled in place by its own
 * Read.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class ReplaceHeroEquipResponse : BaseReadProtocol
    {
        public string heroEquipUid;
        public string bagHeroEquipUid;
        public HeroEquipStruct heroEquipStruct;
        public FightAttributeStruct previousStrcut;
        public FightAttributeStruct fightStrcut;
        public ReplaceHeroEquipResponse()
        {
            heroEquipStruct = new HeroEquipStruct();
            previousStrcut = new FightAttributeStruct();
            fightStrcut = new FightAttributeStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            heroEquipUid = netReader.ReadString16();
            bagHeroEquipUid = netReader.ReadString16();
            heroEquipStruct.Read(netReader);
            // previousStrcut and fightStrcut share a type, so only their order on the wire tells
            // them apart.
            previousStrcut.Read(netReader);
            fightStrcut.Read(netReader);
        }
    }
}
