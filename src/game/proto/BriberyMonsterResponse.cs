/*
 * Decodes index and gridId, followed by two length-prefixed lists of ExpeditionItemStruct: items,
 * then totalItems.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class BriberyMonsterResponse : BaseReadProtocol {
		 public int index ;
		 public int gridId ;
		 public List<ExpeditionItemStruct> items ;
		 public List<ExpeditionItemStruct> totalItems ;
		 /// <summary>
		 /// Both lists exist before Read runs, so Read only appends and callers never see a null
		 /// list.
		 /// </summary>
		 public BriberyMonsterResponse() {
		 items = new List<ExpeditionItemStruct>();		 totalItems = new List<ExpeditionItemStruct>();		 }
		 override public void Read(NetReaderStream netReader) {
            this.index = netReader.ReadVaryInt();
            this.gridId = netReader.ReadVaryInt();
		    {
		      // The count comes before its entries. With a count of 2, two ExpeditionItemStruct
		      // are read back to back, each consuming its own fields. A count of zero or less
		      // leaves the list empty.
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        ExpeditionItemStruct mst = new ExpeditionItemStruct();
		        mst.Read(netReader);
		        items.Add(mst);
		      }
		    }
		    {
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        ExpeditionItemStruct mst = new ExpeditionItemStruct();
		        mst.Read(netReader);
		        totalItems.Add(mst);
		      }
		    }
		 }
		}
}
