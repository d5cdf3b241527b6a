/*
 * Deserializes two string bag ids, then fills the HeroAttrStruct created in the constructor in
 * place through its own Read. That struct comes last on the wire, so it is read last.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewDisboardEquipResponse : BaseReadProtocol
    {
        public string heroBagId;
        public string equipBagId;
        public HeroAttrStruct panelStruct;
        public NewDisboardEquipResponse()
        {
            panelStruct = new HeroAttrStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            heroBagId = netReader.ReadString16();
            equipBagId = netReader.ReadString16();
            panelStruct.Read(netReader);
        }
    }
}
