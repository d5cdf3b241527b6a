/*
 * Deserializes a string heroBagId, then lets the FightAttributeStruct made in the constructor read
 * its own fields from the same stream.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewFastDisboardEquipResponse : BaseReadProtocol
    {
        public string heroBagId;
        public FightAttributeStruct fightStruct;
        public NewFastDisboardEquipResponse()
        {
            fightStruct = new FightAttributeStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            heroBagId = netReader.ReadString16();
            fightStruct.Read(netReader);
        }
    }
}
