/*
 * Decodes one artifact bag entry in a fixed order. It reads two string ids and eight varints, then
 * a count-prefixed list of base attributes. After that come three passive-skill varints, an Int64
 * acquisition time and a varint war power. The attribute entries are decoded by
 * EquipAttributeStruct.Read in the middle of this stream, so that type's layout is part of this
 * one.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class ArtifactBagStruct :BaseReadProtocol{
		public string id ;//法宝ID
		public string heroBagId ;//装备英雄背包id
		public int artifactId ;//法宝设计表id
		public int quality ;//法宝品质
		public int topLv ;//法宝等级上限
		public int maxIntensifyLv ;//法宝最高进阶等级
		public int intensifyLv ;//法宝淬灵等级
		public int IntensifyExp ;//法宝洗练丹获取进度
		public int haveLock ;//0不锁定 1锁定
		public int haveWear ;//0未装备 1已装备
		public List<EquipAttributeStruct> basicList ;//法宝基础属性
		public int passiveSkillId ;//法宝被动技能Id
		public int passiveSkillLv ;//法宝被动技能之间
		public int maxPassiveSkillLv ;//法宝被动技能等级上限
		public long acquireTime ;//获取时间
		public int warPower ;//法宝战力
		/// <summary>
		/// basicList is created once, and Read appends to it without clearing it first.
		/// </summary>
		public ArtifactBagStruct(){
			basicList = new List<EquipAttributeStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			heroBagId= netReader.ReadString16();
			artifactId = netReader.ReadVaryInt();
			quality = netReader.ReadVaryInt();
			topLv = netReader.ReadVaryInt();
			maxIntensifyLv = netReader.ReadVaryInt();
			intensifyLv = netReader.ReadVaryInt();
			IntensifyExp = netReader.ReadVaryInt();
			haveLock = netReader.ReadVaryInt();
			haveWear = netReader.ReadVaryInt();
			{
				// The attribute count is read right after haveWear. If it is zero, passiveSkillId
				// is the very next value read.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					EquipAttributeStruct _basicList = new EquipAttributeStruct ();
					_basicList.Read(netReader);
					basicList.Add(_basicList);
				}
			}
			passiveSkillId = netReader.ReadVaryInt();
			passiveSkillLv = netReader.ReadVaryInt();
			maxPassiveSkillLv = netReader.ReadVaryInt();
			acquireTime = netReader.ReadInt64();
			warPower = netReader.ReadVaryInt();
		}
	}
}
