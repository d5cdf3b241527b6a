/*
 * Decodes a count-prefixed list of IconStruct entries, each reading itself from the shared reader
 * and appended to the constructor's list.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class MainPageIconResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<IconStruct> list;
		public MainPageIconResponse()
		{
			list = new List<IconStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int listLen = netReader.ReadVaryInt();
			for( int i = 0;i < listLen;i++ )
			{
				IconStruct tmp = new IconStruct();
				tmp.Read(netReader);
				list.Add(tmp);
			}
		}
	}
}
