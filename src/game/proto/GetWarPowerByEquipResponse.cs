/*
 * Decodes a reply of the heroBagId string then a HeroAttrStruct, created in the constructor so
 * Read can fill it in place.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetWarPowerByEquipResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public string heroBagId;
        public HeroAttrStruct panelStruct;

        public GetWarPowerByEquipResponse()
        {
            this.panelStruct = new HeroAttrStruct();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.heroBagId = netReader.ReadString16();
            this.panelStruct.Read(netReader);
        }
	}
}
