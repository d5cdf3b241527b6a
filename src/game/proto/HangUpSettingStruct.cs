/*
 * Decodes the idle auto-recycle settings: a speed multiplier, then four on/off switches, then four
 * recycle levels.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 玩家挂机自动回收设置
	public class HangUpSettingStruct : BaseReadProtocol
	{
		public int speedUp; // 加速倍数
		public int autoRecoveryGear1; // 自动回收1设置 1 = 开启 2 = 关闭
		public int autoRecoveryGear2; // 自动回收2设置 1 = 开启 2 = 关闭
		public int autoRecoveryGear3; // 自动回收3设置 1 = 开启 2 = 关闭
		public int autoRecoveryGear4; // 自动回收4设置 1 = 开启 2 = 关闭
		public int recoveryLevel1; // 回收等级1
		public int recoveryLevel2; // 回收等级2
		public int recoveryLevel3; // 回收等级3
		public int recoveryLevel4; // 回收等级4
		public HangUpSettingStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			speedUp = netReader.ReadVaryInt();
			autoRecoveryGear1 = netReader.ReadVaryInt();
			autoRecoveryGear2 = netReader.ReadVaryInt();
			autoRecoveryGear3 = netReader.ReadVaryInt();
			autoRecoveryGear4 = netReader.ReadVaryInt();
			// All four switches are read before any level, so switch N pairs with level N by
			// number, not by position on the wire. For example, autoRecoveryGear2 is the third
			// value read and recoveryLevel2 is the seventh.
			recoveryLevel1 = netReader.ReadVaryInt();
			recoveryLevel2 = netReader.ReadVaryInt();
			recoveryLevel3 = netReader.ReadVaryInt();
			recoveryLevel4 = netReader.ReadVaryInt();
		}
	}
}
