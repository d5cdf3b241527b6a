/*
 * Reads a count-prefixed array of variable-length integers into redDot, allocating a new array on
 * each Read; a count of 0 yields an empty array.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class RedDotResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int[] redDot;
		public RedDotResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int redDotLen = netReader.ReadVaryInt();
			redDot = new int[redDotLen];
			for( int i = 0;i < redDotLen;i++ )
				redDot[i] = netReader.ReadVaryInt();
		}
	}
}
