/*
 * Decodes a response carrying msg, a string id list, returnMap, a 64-bit endTime and count,
 * reading each field in the order it appears on the wire.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class AutoBossResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int msg;
		public string[] ids;
		public int returnMap;
		public long endTime;
		public int count;
		public AutoBossResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			msg = netReader.ReadVaryInt();
			// The count prefix sizes a fresh array on every Read; a count of 0 gives an empty
			// array, not null.
			int idsLen = netReader.ReadVaryInt();
			ids = new string[idsLen];
			for( int i = 0;i < idsLen;i++ )
				ids[i] = netReader.ReadString16();
			returnMap = netReader.ReadVaryInt();
			endTime = netReader.ReadInt64();
			count = netReader.ReadVaryInt();
		}
	}
}
