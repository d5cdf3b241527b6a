/*
 * Decodes a count-prefixed list of BroadCastStruct entries, each reading its own fields from the
 * shared reader in turn.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class BroadCastListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<BroadCastStruct> list;
		public BroadCastListResponse()
		{
			list = new List<BroadCastStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// Entries are appended to the list made in the constructor, so a second Read on one
			// instance keeps the earlier entries.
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
