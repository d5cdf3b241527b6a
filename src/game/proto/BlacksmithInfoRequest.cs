/*
 * Represents a request without fields; Write puts no bytes of its own on the stream.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class BlacksmithInfoRequest : com.fentavan.net.socket.BaseWriteProtocol
	{

        public BlacksmithInfoRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
        }
	}
}
