/*
 * A request with no fields; Write leaves the stream unchanged.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class PullServerTimeRequest : BaseWriteProtocol
		{
		
		public PullServerTimeRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{
			}
		}
	}
