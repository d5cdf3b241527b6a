/*
 * Decodes five integers, then the count-prefixed int arrays gridInfos and gridStates, then
 * keyIndex and haveNext, and last a count-prefixed list of ExpeditionItemStruct. Each read starts
 * where the previous one stopped, so the sequence must mirror the sender's.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class StartExpeditionResponse : BaseReadProtocol {
		 public int integral ;
		 public int residueDegree ;
		 public int nowDifficulty ;
		 public int storey ;
		 public int totalStorey ;
		 /// <summary>
		 /// Both arrays stay null until Read runs; Read then allocates each one at the received
		 /// length.
		 /// </summary>
		 public int[] gridInfos ;
		 public int[] gridStates ;
		 public int keyIndex ;
		 public int haveNext ;
		 public List<ExpeditionItemStruct> items ;
		 public StartExpeditionResponse() {
		   items = new List<ExpeditionItemStruct>();		 }
		 override public void Read(NetReaderStream netReader) {
            this.integral = netReader.ReadVaryInt();
            this.residueDegree = netReader.ReadVaryInt();
            this.nowDifficulty = netReader.ReadVaryInt();
            this.storey = netReader.ReadVaryInt();
            this.totalStorey = netReader.ReadVaryInt();
		    {
		      int len = netReader.ReadVaryInt();
		      // The array is sized to the count before it is filled, so a count of 4 gives four
		      // elements read in order; a negative count makes the allocation throw.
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
            this.haveNext = netReader.ReadVaryInt();
		    {
		      // items, unlike the arrays, is created in the constructor, and Read appends to it.
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        ExpeditionItemStruct mst = new ExpeditionItemStruct();
		        mst.Read(netReader);
		        items.Add(mst);
		      }
		    }
		 }
		}
}
