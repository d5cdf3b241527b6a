/*
 * Deserializes equipBagId, a count-prefixed string array, and then an EquipBagStruct and a
 * FightAttributeStruct made in the constructor.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class WingBreakThroughResponse : BaseReadProtocol
    {
        public string equipBagId;
        public string[] ids;
        public EquipBagStruct info;
        public FightAttributeStruct fightStrcut;
        public WingBreakThroughResponse()
        {
            info = new EquipBagStruct();
            fightStrcut = new FightAttributeStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            equipBagId = netReader.ReadString16();
            int idsLength = netReader.ReadVaryInt();
            // The array is allocated again on every Read at exactly the sent count. The nested
            // structs, by contrast, are refilled in place.
            ids = new string[idsLength];
            for(int idsIndex = 0; idsIndex < idsLength; idsIndex++)
            {
                ids[idsIndex] = netReader.ReadString16();
            }
            info.Read(netReader);
            fightStrcut.Read(netReader);
        }
    }
}
