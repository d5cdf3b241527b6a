/*
 * Decodes a hero's awakening state: string id, intimacy level, two mark values as doubles, then
 * two HeroAttrStruct blocks. The base block is read before the panel block. Both are filled in
 * place in objects the constructor creates.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 英雄觉醒结构
	public class HeroAwakenStruct : BaseReadProtocol
	{
		public string id; // 编号
		public int intimacy; // 亲随 0 = 未开启
		public double selfStampValue; // 本体印记
		public double flockStampValue; // 群体印记
		public HeroAttrStruct basicStruct; // 基础属性
		public HeroAttrStruct panelStruct; // 战力属性
		public HeroAwakenStruct()
		{
			basicStruct = new HeroAttrStruct();
			panelStruct = new HeroAttrStruct();
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			intimacy = netReader.ReadVaryInt();
			selfStampValue = netReader.ReadVaryDouble();
			flockStampValue = netReader.ReadVaryDouble();
			basicStruct.Read(netReader);
			panelStruct.Read(netReader);
		}
	}
}
