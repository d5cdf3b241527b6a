/*
 * Decodes the world map update reply from a NetReaderStream in this exact wire order: msg, id, a
 * 64-bit bossTime, a count-prefixed ItemStruct list, then mapJumpTimes.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class WorldMapUpdateResponse:BaseReadProtocol
	{
		public int msg;
		public int id;
		public long bossTime;
		public List<ItemStruct> items;
		public int mapJumpTimes;
		
		public WorldMapUpdateResponse()
		{
			items  = new List<ItemStruct>();
		}
		
		public override void Read(NetReaderStream netReader)
		{
		 	this.msg =  netReader.ReadVaryInt();
			
		 	this.id =  netReader.ReadVaryInt();
			
		 	this.bossTime =  netReader.ReadInt64();
			
			// A count of zero leaves items empty; otherwise each ItemStruct reads its own fields
			// from the same stream before the next one starts.
			int items_len =  netReader.ReadVaryInt();
			for(int j=0; j<items_len; j++)
			{
				
				ItemStruct itemTd = new ItemStruct() ; 
				itemTd.Read(netReader);
				items.Add(itemTd);
			}
			
		 	this.mapJumpTimes =  netReader.ReadVaryInt();
			
		}
		
	}//end
	
}
