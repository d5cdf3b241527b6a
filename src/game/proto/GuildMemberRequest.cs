/*
 * Writes guildId as a long with WriteInt64, then index and pageSize with WriteVaryNum, in that
 * order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GuildMemberRequest : BaseWriteProtocol {
		 public long guildId ;
		 public int index ;
		 public int pageSize ;
		 public GuildMemberRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteInt64(guildId);
	            netWriter.WriteVaryNum(index);
	            netWriter.WriteVaryNum(pageSize);
		 }
		}
}
