/*
 * Serializes a request whose only content is the id string, written with one call.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class EquipBreakDownByIdRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string id;

        public EquipBreakDownByIdRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.id);
        }
	}
}
