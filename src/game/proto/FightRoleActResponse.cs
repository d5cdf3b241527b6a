/*
 * Reads win first, then lets roleActStruct, created in the constructor, read its own fields from
 * the rest of the stream.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class FightRoleActResponse : BaseReadProtocol {
		 public int win ;
		 public RoleActStruct roleActStruct ;
		 public FightRoleActResponse() {
		 roleActStruct = new RoleActStruct();		 }
		 override public void Read(NetReaderStream netReader) {
            this.win = netReader.ReadVaryInt();
            	this.roleActStruct.Read(netReader);
		 }
		}
}
