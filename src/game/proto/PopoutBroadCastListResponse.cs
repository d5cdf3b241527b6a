/*
 * Decodes a count-prefixed list of BroadCastStruct entries, each reading itself from the shared
 * reader and appended to the list made in the constructor.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class PopoutBroadCastListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<BroadCastStruct> list;
		public PopoutBroadCastListResponse()
		{
			list = new List<BroadCastStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int listLen = netReader.ReadVaryInt();
			for( int i = 0;i < listLen;i++ )
			{
				BroadCastStruct tmp = new BroadCastStruct();
				tmp.Read(netReader);
				list.Add(tmp);
			}
		}
	}
}
