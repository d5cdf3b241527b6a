/*
 * Decodes a hero's echo info: string id, level and talent, then a BasicAttributeStruct followed by
 * a FightAttributeStruct. Both nested structs are created in the constructor and filled in place
 * from the same reader.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 英雄回响信息结构
	public class HeroEchoInfoStruct : BaseReadProtocol
	{
		public string id; // 唯一ID
		public int heroLv; // 英雄等级
		public int talent; // 觉悟
		public BasicAttributeStruct basicStruct; // 基础属性
		public FightAttributeStruct fightStrcut; // 战力属性
		public HeroEchoInfoStruct()
		{
			basicStruct = new BasicAttributeStruct();
			fightStrcut = new FightAttributeStruct();
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			heroLv = netReader.ReadVaryInt();
			talent = netReader.ReadVaryInt();
			basicStruct.Read(netReader);
			fightStrcut.Read(netReader);
		}
	}
}
