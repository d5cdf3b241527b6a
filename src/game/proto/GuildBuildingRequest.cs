/*
 * Sends guildId as the only field; here it is an int written with WriteVaryNum, unlike the long
 * guildId in GuildMemberRequest.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
namespace game.proto {
	 public class GuildBuildingRequest : BaseWriteProtocol {
		 public int guildId ;
		 public GuildBuildingRequest() {
		 }
		 override public void Write(NetWriterStream netWriter) {
	            netWriter.WriteVaryNum(guildId);
		 }
		}
}
