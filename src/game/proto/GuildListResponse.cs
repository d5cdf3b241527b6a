/*
 * Reads a length-prefixed list of GuildStruct into guilds, then one more GuildStruct into myGuild.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class GuildListResponse : BaseReadProtocol {
		 public List<GuildStruct> guilds ;
		 public GuildStruct myGuild ;
		 public GuildListResponse() {
		 guilds = new List<GuildStruct>();		 myGuild = new GuildStruct();		 }
		 override public void Read(NetReaderStream netReader) {
		    {
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        GuildStruct mst = new GuildStruct();
		        mst.Read(netReader);
		        guilds.Add(mst);
		      }
		    }
            	// myGuild is read after the whole list, so it starts only once the last listed
            	// entry has been consumed.
            	this.myGuild.Read(netReader);
		 }
		}
}
