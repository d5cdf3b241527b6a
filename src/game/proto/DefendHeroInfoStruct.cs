/*
 * Reads exactly the same four varints, in the same order, as DefendHeroInfo, so the two types
 * share one stream layout.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class DefendHeroInfoStruct :BaseReadProtocol{
		public int heroId ;//英雄静态ID
		public int heroLv ;//英雄等级
		public int heroStar ;//英雄星级
		public int AwakeLv ;//英雄觉醒等级，0为没有觉醒
		public override void Read (NetReaderStream netReader) {
			heroId = netReader.ReadVaryInt();
			heroLv = netReader.ReadVaryInt();
			heroStar = netReader.ReadVaryInt();
			AwakeLv = netReader.ReadVaryInt();
		}
	}
}
