using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    /// <summary>
    /// Reply to the war-power query. It gives the hero id and the resulting panel attributes.
    /// </summary>
    public class NewGetWarPowerByEquipResponse : BaseReadProtocol
    {
        public string heroBagId;
        public HeroAttrStruct panelStruct;
        public NewGetWarPowerByEquipResponse()
        {
            panelStruct = new HeroAttrStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            heroBagId = netReader.ReadString16();
            // The panel struct comes straight after the hero id. It has no length prefix of its
            // own.
            panelStruct.Read(netReader);
        }
    }
}
