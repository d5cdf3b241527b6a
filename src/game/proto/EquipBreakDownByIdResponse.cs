/*
 * Decodes a reply of the msg integer followed by the id string, reading them in exactly that order
 * from the stream.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class EquipBreakDownByIdResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int msg;
        public string id;

        public EquipBreakDownByIdResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.msg = netReader.ReadVaryInt();
            this.id = netReader.ReadString16();
        }
	}
}
