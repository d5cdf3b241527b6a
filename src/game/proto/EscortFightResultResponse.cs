/*
 * Decodes result, robTime and robTimes, then a length-prefixed list of CongratulationStruct
 * entries.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class EscortFightResultResponse : BaseReadProtocol {
		 public int result ;
		 public long robTime ;
		 public int robTimes ;
		 public List<CongratulationStruct> list ;
		 public EscortFightResultResponse() {
		 list = new List<CongratulationStruct>();		 }
		 override public void Read(NetReaderStream netReader) {
            this.result = netReader.ReadVaryInt();
            // robTime is a long read with ReadInt64, unlike the ReadVaryInt fields around it.
            this.robTime = netReader.ReadInt64();
            this.robTimes = netReader.ReadVaryInt();
		    {
		      // Read appends to the list the constructor created; a count of 0 leaves it empty.
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        CongratulationStruct mst = new CongratulationStruct();
		        mst.Read(netReader);
		        list.Add(mst);
		      }
		    }
		 }
		}
}
