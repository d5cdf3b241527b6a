using ProtoBuf;

using com.game.vo;
using LitJson;
using proto;
using com.game.module.fight.vo;
namespace game.proto
{
	/// <summary>
	/// A single result code.
	/// </summary>
	public class ResetConfirmResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int msg;
		public ResetConfirmResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			msg = netReader.ReadVaryInt();
		}
	}
}
