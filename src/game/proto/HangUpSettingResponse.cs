/*
 * Reads the four recovery levels and then msg; unlike most responses here, the result code comes
 * after the data, so msg must stay last.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class HangUpSettingResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int recoveryLevel1;
		public int recoveryLevel2;
		public int recoveryLevel3;
		public int recoveryLevel4;
		public int msg;
		public HangUpSettingResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			recoveryLevel1 = netReader.ReadVaryInt();
			recoveryLevel2 = netReader.ReadVaryInt();
			recoveryLevel3 = netReader.ReadVaryInt();
			recoveryLevel4 = netReader.ReadVaryInt();
			msg = netReader.ReadVaryInt();
		}
	}
}
