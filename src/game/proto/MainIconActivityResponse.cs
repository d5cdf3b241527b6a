/*
 * Decodes a count-prefixed list of ActivityInIconStruct entries and then iconId.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class MainIconActivityResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<ActivityInIconStruct> list;
		public int iconId;
		public MainIconActivityResponse()
		{
			list = new List<ActivityInIconStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int listLen = netReader.ReadVaryInt();
			for( int i = 0;i < listLen;i++ )
			{
				ActivityInIconStruct tmp = new ActivityInIconStruct();
				tmp.Read(netReader);
				list.Add(tmp);
			}
			// iconId trails the list, so it is known only after every entry has been read; entries
			// append to the constructor's list.
			iconId = netReader.ReadVaryInt();
		}
	}
}
