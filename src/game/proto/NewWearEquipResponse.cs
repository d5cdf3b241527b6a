/*
 * Deserializes three string ids, heroBagId, equipBagId and oldEquipBagId, then fills the
 * HeroAttrStruct created in the constructor through its own Read from the same stream.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewWearEquipResponse : BaseReadProtocol
    {
        public string heroBagId;
        public string equipBagId;
        public string oldEquipBagId;
        public HeroAttrStruct panelStruct;
        public NewWearEquipResponse()
        {
            panelStruct = new HeroAttrStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            heroBagId = netReader.ReadString16();
            equipBagId = netReader.ReadString16();
            oldEquipBagId = netReader.ReadString16();
            panelStruct.Read(netReader);
        }
    }
}
