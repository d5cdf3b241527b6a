/*
 * Decodes four hero varints (id, level, awaken level, aptitude) in that fixed order, which must
 * match the sender's.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class ArenaHeroStruct :BaseReadProtocol{
		public int heroId ;//英雄ID
		public int heroLv ;//英雄等级
		public int awakenLv ;//英雄觉醒等级
		public int aptitude ;//资质
		public override void Read (NetReaderStream netReader) {
			heroId = netReader.ReadVaryInt();
			heroLv = netReader.ReadVaryInt();
			awakenLv = netReader.ReadVaryInt();
			aptitude = netReader.ReadVaryInt();
		}
	}
}
