/*
 * Reads a count and then that many ExpeditionAttributeStruct entries, adding each to attributes.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class GetAttributeInfoResponse : BaseReadProtocol {
		 public List<ExpeditionAttributeStruct> attributes ;
		 public GetAttributeInfoResponse() {
		 attributes = new List<ExpeditionAttributeStruct>();		 }
		 override public void Read(NetReaderStream netReader) {
		    {
		      // A count of 0 or below skips the loop and leaves attributes empty.
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        ExpeditionAttributeStruct mst = new ExpeditionAttributeStruct();
		        mst.Read(netReader);
		        attributes.Add(mst);
		      }
		    }
		 }
		}
}
