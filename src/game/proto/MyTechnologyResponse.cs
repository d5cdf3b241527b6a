/*
 * Reads a count-prefixed array of variable-length integers into list, allocating a new array on
 * each Read; a count of 0 yields an empty array.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class MyTechnologyResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int[] list;
		public MyTechnologyResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int listLen = netReader.ReadVaryInt();
			list = new int[listLen];
			for( int i = 0;i < listLen;i++ )
				list[i] = netReader.ReadVaryInt();
		}
	}
}
