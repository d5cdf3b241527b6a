/*
 * Decodes a hero attribute block: an integer power value followed by nine floating-point stats
 * read with ReadVaryDouble. HeroAwakenStruct, HeroInfoStruct and HeroIntimacyStruct each read two
 * of these back to back, a base block and then a panel block.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 英雄属性结构
	public class HeroAttrStruct : BaseReadProtocol
	{
		public int warPower; // 战斗数值
		public double blood; // 气血
		public double atk; // 物理攻击
		public double dc; // 物理防御
		public double speed; // 速度
		public double criticalStrike; // 暴击
		public double criticalHarm; // 暴击伤害
		public double pincerAttack; // 双击
		public double effectHit; // 效果命中
		public double effectResist; // 效果抵抗
		public HeroAttrStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			warPower = netReader.ReadVaryInt();
			blood = netReader.ReadVaryDouble();
			atk = netReader.ReadVaryDouble();
			dc = netReader.ReadVaryDouble();
			speed = netReader.ReadVaryDouble();
			criticalStrike = netReader.ReadVaryDouble();
			criticalHarm = netReader.ReadVaryDouble();
			pincerAttack = netReader.ReadVaryDouble();
			effectHit = netReader.ReadVaryDouble();
			effectResist = netReader.ReadVaryDouble();
		}
	}
}
