/*
 * Decodes a hero's base attributes as five integers, all read with ReadVaryInt in this order:
 * blood, attack, magic attack, defence and magicDc.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 英雄基础属性
	public class HeroInitAttributeStruct : BaseReadProtocol
	{
		public int blood; // 气血
		public int atk; // 攻击
		public int magicAtk; // 法力
		public int dc; // 防御
		public int magicDc; // 物防
		public HeroInitAttributeStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			blood = netReader.ReadVaryInt();
			atk = netReader.ReadVaryInt();
			magicAtk = netReader.ReadVaryInt();
			dc = netReader.ReadVaryInt();
			magicDc = netReader.ReadVaryInt();
		}
	}
}
