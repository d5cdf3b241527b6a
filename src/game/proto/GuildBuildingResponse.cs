/*
 * Reads a count and then that many GuildBuildStruct entries into builds.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using System.Collections.Generic;
namespace game.proto {
	 public class GuildBuildingResponse : BaseReadProtocol {
		 public List<GuildBuildStruct> builds ;
		 public GuildBuildingResponse() {
		 builds = new List<GuildBuildStruct>();		 }
		 override public void Read(NetReaderStream netReader) {
		    {
		      // Entries are read back to back; with a count of 2, the second struct starts where
		      // the first one's Read stopped.
		      int len = netReader.ReadVaryInt();
		      for ( int i = 0; i < len; i++ ) {
		        GuildBuildStruct mst = new GuildBuildStruct();
		        mst.Read(netReader);
		        builds.Add(mst);
		      }
		    }
		 }
		}
}
