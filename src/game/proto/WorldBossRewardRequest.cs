/*
 * Writes quickChallenge then result as variable-length numbers; the order of the two calls defines
 * the message layout.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class WorldBossRewardRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int quickChallenge;
		public int result;
		public WorldBossRewardRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(quickChallenge);
			netWriter.WriteVaryNum(result);
		}
	}
}
