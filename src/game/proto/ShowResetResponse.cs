/*
 * Decodes a count-prefixed list of ResetItemStruct entries, each reading itself from the shared
 * reader and appended to the list made in the constructor.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class ShowResetResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<ResetItemStruct> list;
		public ShowResetResponse()
		{
			list = new List<ResetItemStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int listLen = netReader.ReadVaryInt();
			for( int i = 0;i < listLen;i++ )
			{
				ResetItemStruct tmp = new ResetItemStruct();
				tmp.Read(netReader);
				list.Add(tmp);
			}
		}
	}
}
