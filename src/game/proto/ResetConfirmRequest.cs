using ProtoBuf;

using com.game.vo;
using LitJson;
using proto;
using com.game.module.fight.vo;
namespace game.proto
{
	/// <summary>
	/// Confirms a reset by id.
	/// </summary>
	public class ResetConfirmRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int id;
		public ResetConfirmRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(id);
		}
	}
}
