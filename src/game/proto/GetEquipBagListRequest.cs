/*
 * Represents a request without fields; Write puts no bytes of its own on the stream.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetEquipBagListRequest : com.fentavan.net.socket.BaseWriteProtocol
	{

        public GetEquipBagListRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
        }
	}
}
