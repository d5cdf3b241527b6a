/*
 * Decodes a count and that many GuildInviteStruct entries, appending each to invites.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class GuildInviteListResponse : BaseReadProtocol {
		 public List<GuildInviteStruct> invites ;
		 public GuildInviteListResponse() {
		 invites = new List<GuildInviteStruct>();		 }
		 override public void Read(NetReaderStream netReader) {
		    {
		      // A count of 0 or less leaves invites empty; otherwise the entries are read one
		      // after another from the same stream.
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        GuildInviteStruct mst = new GuildInviteStruct();
		        mst.Read(netReader);
		        invites.Add(mst);
		      }
		    }
		 }
		}
}
