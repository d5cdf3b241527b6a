/*
 * Reads one 64-bit time value with ReadInt64 rather than the integer reader.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class PullServerTimeResponse : BaseReadProtocol
		{
		public long time;
		
		public PullServerTimeResponse()
		{
		}

		public override void Read(NetReaderStream netReader)
		{	this.time = netReader.ReadInt64();}
	}
	}
