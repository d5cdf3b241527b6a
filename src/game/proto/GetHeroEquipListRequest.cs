/*
 * Represents a request without fields; Write puts no bytes of its own on the stream.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetHeroEquipListRequest : com.fentavan.net.socket.BaseWriteProtocol
	{

        public GetHeroEquipListRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
        }
	}
}
