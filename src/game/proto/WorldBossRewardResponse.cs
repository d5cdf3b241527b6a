/*
 * Decodes a world boss reward message from a NetReaderStream into public fields in a fixed wire
 * order: the msg code, a count-prefixed CongratulationStruct list, a count-prefixed RecycleStruct
 * list, then num, result, a 64-bit bossTime and mapId.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class WorldBossRewardResponse:BaseReadProtocol
	{
		public int msg;
		public List<CongratulationStruct> items;
		public List<RecycleStruct> recycleItems;
		public int num;
		public int result;
		public long bossTime;
		public int mapId;
		
		
		/// <summary>
		/// The lists are created here because Read only appends to them, so reading twice into one
		/// instance would mix both messages' entries.
		/// </summary>
		public WorldBossRewardResponse()
		{
			items  = new List<CongratulationStruct>();
			recycleItems  = new List<RecycleStruct>();
		}
		
		public override void Read(NetReaderStream netReader)
		{
		 	this.msg =  netReader.ReadVaryInt();
			
			int items_len =  netReader.ReadVaryInt();
				for(int j=0; j<items_len; j++)
				{
					
					CongratulationStruct itemTd = new CongratulationStruct() ; 
					itemTd.Read(netReader);
					items.Add(itemTd);
				}
				
			int recycleItems_len =  netReader.ReadVaryInt();
				for(int j=0; j<recycleItems_len; j++)
				{
					
					RecycleStruct itemTd = new RecycleStruct() ; 
					itemTd.Read(netReader);
					recycleItems.Add(itemTd);
				}
			
		 	this.num =  netReader.ReadVaryInt();
			
		 	this.result =  netReader.ReadVaryInt();
			
		 	// bossTime is the only fixed-width field; every other scalar here is read as a
		 	// variable-length int.
		 	this.bossTime =  netReader.ReadInt64();
			
		 	this.mapId =  netReader.ReadVaryInt();
			
		}
		
	}//end
	
}
