/*
 * Decodes a count followed by that many EscortWorldListStruct entries into list.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class EscortWorldListResponse : BaseReadProtocol {
		 public List<EscortWorldListStruct> list ;
		 public EscortWorldListResponse() {
		 list = new List<EscortWorldListStruct>();		 }
		 override public void Read(NetReaderStream netReader) {
		    {
		      // Each entry reads its own fields from the shared stream, so a count of 3 reads
		      // three structs back to back.
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        EscortWorldListStruct mst = new EscortWorldListStruct();
		        mst.Read(netReader);
		        list.Add(mst);
		      }
		    }
		 }
		}
}
