/*
 * Decodes one entry of the world escort list from the network stream. It fills the fields in a
 * fixed order, and that order must match the sender's layout.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 世界护送列表
	public class EscortWorldListStruct : BaseReadProtocol
	{
		public string id; // 护送唯一ID
		public string playerName; // 玩家名称
		public int quality; // 品质ID
		public int beanId; // 骰子ID
		public long startTime; // 护送开始时间
		public long endTime; // 护送结束时间
		public long lastTimeRob; // 上次操作时间
		public int isEnemy; // 1 =进入过 2 = 没有进入过
		public EscortWorldListStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			playerName = netReader.ReadString16();
			quality = netReader.ReadVaryInt();
			beanId = netReader.ReadVaryInt();
			// The three times are read as fixed 64-bit values with ReadInt64, while the other
			// numbers use ReadVaryInt, so their wire forms differ.
			startTime = netReader.ReadInt64();
			endTime = netReader.ReadInt64();
			lastTimeRob = netReader.ReadInt64();
			isEnemy = netReader.ReadVaryInt();
		}
	}
}
