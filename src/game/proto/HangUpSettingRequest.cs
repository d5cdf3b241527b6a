/*
 * Writes four recovery level values, 1 through 4, as variable-length numbers; the matching
 * response reads the same four first, in the same order.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class HangUpSettingRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int recoveryLevel1;
		public int recoveryLevel2;
		public int recoveryLevel3;
		public int recoveryLevel4;
		public HangUpSettingRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(recoveryLevel1);
			netWriter.WriteVaryNum(recoveryLevel2);
			netWriter.WriteVaryNum(recoveryLevel3);
			netWriter.WriteVaryNum(recoveryLevel4);
		}
	}
}
