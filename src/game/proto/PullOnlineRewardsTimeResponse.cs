/*
 * Reads a single integer duration, the message's only field.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class PullOnlineRewardsTimeResponse : BaseReadProtocol
		{
		public int duration;
		
		public PullOnlineRewardsTimeResponse()
		{
		}

		public override void Read(NetReaderStream netReader)
		{	this.duration = netReader.ReadVaryInt();}
	}
	}
