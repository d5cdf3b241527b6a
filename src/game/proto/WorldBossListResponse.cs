/*
 * Decodes a count-prefixed list of WorldBossStruct entries and then count.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class WorldBossListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<WorldBossStruct> list;
		public int count;
		public WorldBossListResponse()
		{
			list = new List<WorldBossStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int listLen = netReader.ReadVaryInt();
			for( int i = 0;i < listLen;i++ )
			{
				WorldBossStruct tmp = new WorldBossStruct();
				tmp.Read(netReader);
				list.Add(tmp);
			}
			// count trails the list and is read only after every entry; it is a separate value
			// from the list's own length prefix.
			count = netReader.ReadVaryInt();
		}
	}
}
