using ProtoBuf;

using com.game.vo;
using LitJson;
using proto;
using com.game.module.fight.vo;
namespace game.proto
{
	/// <summary>
	/// A single variable-length int that selects the check type.
	/// </summary>
	public class CheckPlayerGoldStatusRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int type;
		public CheckPlayerGoldStatusRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(type);
		}
	}
}
