/*
 * Reads a count and then that many GuildMemberStruct entries into members, which the constructor
 * creates empty.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class GuildMemberResponse : BaseReadProtocol {
		 public List<GuildMemberStruct> members ;
		 public GuildMemberResponse() {
		 members = new List<GuildMemberStruct>();		 }
		 override public void Read(NetReaderStream netReader) {
		    {
		      // Each entry consumes its own fields before the next one begins; a count of 0 leaves
		      // members empty.
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        GuildMemberStruct mst = new GuildMemberStruct();
		        mst.Read(netReader);
		        members.Add(mst);
		      }
		    }
		 }
		}
}
