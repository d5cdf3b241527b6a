/*
 * Reads msg, id, a 64-bit time, the oid string, then goldNum, coinNum and prestige as
 * variable-length integers.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class RechargeResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int msg;
		public int id;
		public long time;
		public string oid;
		public int goldNum;
		public int coinNum;
		public int prestige;
		public RechargeResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			msg = netReader.ReadVaryInt();
			id = netReader.ReadVaryInt();
			// time uses a fixed 64-bit read while the fields around it are variable-length, so
			// each reader call must match the sender's encoding exactly.
			time = netReader.ReadInt64();
			oid = netReader.ReadString16();
			goldNum = netReader.ReadVaryInt();
			coinNum = netReader.ReadVaryInt();
			prestige = netReader.ReadVaryInt();
		}
	}
}
