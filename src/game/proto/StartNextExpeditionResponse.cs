/*
 * Reads storey, then gridInfos and gridStates as count-prefixed int arrays, then keyIndex, using
 * the same grid reading as StartExpeditionResponse without its other fields.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class StartNextExpeditionResponse : BaseReadProtocol {
		 public int storey ;
		 public int[] gridInfos ;
		 public int[] gridStates ;
		 public int keyIndex ;
		 public StartNextExpeditionResponse() {
		 }
		 override public void Read(NetReaderStream netReader) {
            this.storey = netReader.ReadVaryInt();
		    {
		      // Each array is allocated at the received count, so it is null only before Read
		      // runs; a count of 0 yields an empty array.
		      int len = netReader.ReadVaryInt();
		      this.gridInfos = new int[len];
		      for ( int i = 0; i < len; i++ ) {
                this.gridInfos[i] = netReader.ReadVaryInt();
		      }
		    }
		    {
		      int len = netReader.ReadVaryInt();
		      this.gridStates = new int[len];
		      for ( int i = 0; i < len; i++ ) {
                this.gridStates[i] = netReader.ReadVaryInt();
		      }
		    }
            this.keyIndex = netReader.ReadVaryInt();
		 }
		}
}
