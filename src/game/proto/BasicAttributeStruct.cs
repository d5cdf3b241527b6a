/*
 * Decodes a hero id followed by five base stats (hp, physical and magic attack and defense), all
 * varints in declaration order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class BasicAttributeStruct :BaseReadProtocol{
		public int heroId ;
		public int basicHp ;//基础气血值
		public int basicAtk ;//基础物攻击值
		public int basicDc ;//基础物防御值
		public int basicMAtk ;//基础法攻击值
		public int basicMdc ;//基础法防御值
		public override void Read (NetReaderStream netReader) {
			heroId = netReader.ReadVaryInt();
			basicHp = netReader.ReadVaryInt();
			basicAtk = netReader.ReadVaryInt();
			basicDc = netReader.ReadVaryInt();
			basicMAtk = netReader.ReadVaryInt();
			basicMdc = netReader.ReadVaryInt();
		}
	}
}
