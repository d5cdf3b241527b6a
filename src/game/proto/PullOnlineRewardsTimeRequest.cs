/*
 * A request with no payload; Write emits nothing.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class PullOnlineRewardsTimeRequest : BaseWriteProtocol
		{
		
		public PullOnlineRewardsTimeRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{
			}
		}
	}
