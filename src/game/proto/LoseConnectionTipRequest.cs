/*
 * Sends an empty message; Write writes nothing to the stream.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class LoseConnectionTipRequest : BaseWriteProtocol
		{
		
		public LoseConnectionTipRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{
			}
		}
	}
