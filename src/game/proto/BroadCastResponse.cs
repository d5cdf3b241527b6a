/*
 * Decodes one broadcast message: a type, a string parameter array, an int parameter array and an
 * id, in that order.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class BroadCastResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int type;
		public string[] paramsStr;
		public int[] paramsInt;
		public int id;
		public BroadCastResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			type = netReader.ReadVaryInt();
			// Each array has its own count prefix; the int count is read only after every string
			// is consumed, so these loops must keep this order.
			int paramsStrLen = netReader.ReadVaryInt();
			paramsStr = new string[paramsStrLen];
			for( int i = 0;i < paramsStrLen;i++ )
				paramsStr[i] = netReader.ReadString16();
			int paramsIntLen = netReader.ReadVaryInt();
			paramsInt = new int[paramsIntLen];
			for( int i = 0;i < paramsIntLen;i++ )
				paramsInt[i] = netReader.ReadVaryInt();
			id = netReader.ReadVaryInt();
		}
	}
}
