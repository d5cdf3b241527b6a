/*
 * Decodes seven varints describing a buff effect on a role, in declaration order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class BuffEffectStruct :BaseReadProtocol{
		public int id ;
		public int buffId ;//BuffID
		public int roleId ;//施加目标角色ID
		public int type ;//1-增益 2-减益（1护盾2缓速3燃烧4目标桎梏5自身桎梏6禁锢和昏迷状态7中毒8冰冻9护盾10清除buff11抵抗12群体增益13先发制人14连击15攻击力增强16敏捷增强17防御力增强18巫魔抗性增强19气血增强20暴击增强21暴伤增强22减免增强30加血百分比31你的攻击力下降32你的防御力降低33你的敏捷度降低34你的巫魔抗性降低35你的气血减缓36你的暴击值降低37你的暴伤减缓38你的减免降低）（0x01附带属性加点，0x02是否减渐动）
		public int value ;//buff值
		public int last ;//buff持续回合 1增加2减少
		public int lastHp ;
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadVaryInt();
			buffId = netReader.ReadVaryInt();
			roleId = netReader.ReadVaryInt();
			// type arrives as one varint and is stored raw. Any flag bits listed in its comment
			// are not separated out here.
			type = netReader.ReadVaryInt();
			value = netReader.ReadVaryInt();
			last = netReader.ReadVaryInt();
			lastHp = netReader.ReadVaryInt();
		}
	}
}
