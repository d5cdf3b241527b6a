/*
 * Serializes a request of an auto flag, a type, a string id list and returnMap onto the network
 * writer, in a fixed field order.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class AutoBossRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int isAuto;
		public int type;
		public string[] ids;
		public int returnMap;
		public AutoBossRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(isAuto);
			netWriter.WriteVaryNum(type);
			// ids must be non-null, since its Length is read first; the count goes before the
			// strings so the reader knows how many follow.
			int idsLen = ids.Length;
			netWriter.WriteVaryNum(idsLen);
			for( int i = 0;i < idsLen;i++ )
				netWriter.WriteString16(ids[i]);
			netWriter.WriteVaryNum(returnMap);
		}
	}
}
