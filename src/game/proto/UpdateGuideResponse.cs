/*
 * The reply has no fields; Read consumes nothing from the stream.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class UpdateGuideResponse : BaseReadProtocol
		{
		
		public UpdateGuideResponse()
		{
		}

		public override void Read(NetReaderStream netReader)
		{
		}
	}
	}
