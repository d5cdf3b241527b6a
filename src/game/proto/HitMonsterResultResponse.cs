/*
 * Decodes index and gridId, then a length-prefixed list of ItemStruct into items.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class HitMonsterResultResponse : BaseReadProtocol {
		 public int index ;
		 public int gridId ;
		 public List<ItemStruct> items ;
		 public HitMonsterResultResponse() {
		   items = new List<ItemStruct>();		 }
		 override public void Read(NetReaderStream netReader) {
            this.index = netReader.ReadVaryInt();
            this.gridId = netReader.ReadVaryInt();
		    {
		      // The entries here are ItemStruct, not ExpeditionItemStruct; with a count of 3,
		      // three of them are read back to back.
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        ItemStruct mst = new ItemStruct();
		        mst.Read(netReader);
		        items.Add(mst);
		      }
		    }
		 }
		}
}
