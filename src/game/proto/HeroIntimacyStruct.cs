/*
 * Decodes a hero's intimacy state: string id and intimacy level, then a base HeroAttrStruct and a
 * panel HeroAttrStruct read back to back in that order.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 英雄亲随结构
	public class HeroIntimacyStruct : BaseReadProtocol
	{
		public string id; // 编号
		public int intimacy; // 亲随
		public HeroAttrStruct basicStruct; // 基础属性
		public HeroAttrStruct panelStruct; // 战力属性
		public HeroIntimacyStruct()
		{
			basicStruct = new HeroAttrStruct();
			panelStruct = new HeroAttrStruct();
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			intimacy = netReader.ReadVaryInt();
			basicStruct.Read(netReader);
			panelStruct.Read(netReader);
		}
	}
}
