/*
 * Decodes an authenticate reply in a fixed order: the msg integer, then the equipBagId string,
 * then the count integer, one read per field.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class EquipAuthenticateResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int msg;
        public string equipBagId;
        public int count;

        public EquipAuthenticateResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.msg = netReader.ReadVaryInt();
            this.equipBagId = netReader.ReadString16();
            this.count = netReader.ReadVaryInt();
        }
	}
}
