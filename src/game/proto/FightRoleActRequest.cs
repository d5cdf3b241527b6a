/*
 * Writes roleId, targetId, skillId and soul, in that order, as four WriteVaryNum values that form
 * the request body.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class FightRoleActRequest : BaseWriteProtocol {
		 public int roleId ;
		 public int targetId ;
		 public int skillId ;
		 public int soul ;
		 public FightRoleActRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(roleId);
	            netWriter.WriteVaryNum(targetId);
	            netWriter.WriteVaryNum(skillId);
	            netWriter.WriteVaryNum(soul);
		 }
		}
}
