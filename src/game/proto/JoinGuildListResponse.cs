/*
 * Reads a count, then that many GuildApplyStruct entries into applyList.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class JoinGuildListResponse : BaseReadProtocol {
		 public List<GuildApplyStruct> applyList ;
		 public JoinGuildListResponse() {
		 applyList = new List<GuildApplyStruct>();		 }
		 override public void Read(NetReaderStream netReader) {
		    {
		      // The list is created in the constructor, so Read only appends; a count of 0 or less
		      // leaves it empty.
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        GuildApplyStruct mst = new GuildApplyStruct();
		        mst.Read(netReader);
		        applyList.Add(mst);
		      }
		    }
		 }
		}
}
