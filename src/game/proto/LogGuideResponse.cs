/*
 * The reply carries no fields, so Read consumes nothing.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class LogGuideResponse : BaseReadProtocol
		{
		
		public LogGuideResponse()
		{
		}

		public override void Read(NetReaderStream netReader)
		{
		}
	}
	}
