/*
 * Decodes one equip link as three string ids, read in this order: the link itself, the equipment,
 * and the hero wearing it.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 英雄装备信息
	public class HeroEquipStruct : BaseReadProtocol
	{
		public string heroEquipUid; // 穿戴ID
		public string equipBagUid; // 装备唯一ID
		public string heroUpUid; // 英雄佩戴ID
		public HeroEquipStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			heroEquipUid = netReader.ReadString16();
			equipBagUid = netReader.ReadString16();
			heroUpUid = netReader.ReadString16();
		}
	}
}
