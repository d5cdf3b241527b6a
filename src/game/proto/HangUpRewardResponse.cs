/*
 * Decodes msg followed by a count-prefixed list of ItemStruct entries, each reading itself from
 * the shared reader and appended to the list made in the constructor.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class HangUpRewardResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int msg;
		public List<ItemStruct> items;
		public HangUpRewardResponse()
		{
			items = new List<ItemStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			msg = netReader.ReadVaryInt();
			int itemsLen = netReader.ReadVaryInt();
			for( int i = 0;i < itemsLen;i++ )
			{
				ItemStruct tmp = new ItemStruct();
				tmp.Read(netReader);
				items.Add(tmp);
			}
		}
	}
}
