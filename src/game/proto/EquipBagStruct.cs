/*
 * Decodes one equipment bag record. It reads identifiers and state varints, an Int64 acquisition
 * time and one embedded base attribute, then four count-prefixed attribute lists. The additional
 * list comes first, then five star and progress varints, then the random, fixed and wash lists.
 * Every nested attribute is decoded by EquipAttributeStruct.Read, so that type's layout appears
 * five times in this one. AuctionListStruct embeds this whole record.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EquipBagStruct :BaseReadProtocol{
		public string id ;//装备ID
		public string heroBagId ;//装备英雄背包Id
		public int schemeId ;//装备方案Id
		public int equipId ;//装备设计表Id
		public int suit ;//0不属于套装 其他属于套装设计表Id
		public int intensifyExp ;//装备洗练丹获取进度
		public int quality ;//装备品质
		public int equipLv ;//装备等级
		public int haveLock ;//0不锁定 1锁定
		public int haveWear ;//0为穿戴 默认值为0,非0为穿戴了该装备的Id（注：相同装备ID装备类型唯一）
		public int warPower ;//装备战力
		public long acquireTime ;//装备获取时间
		public EquipAttributeStruct basicAttr;//基础属性
		public List<EquipAttributeStruct> addList ;//附加属性
		public int equipStar ;//装备星级
		public int equipStarLv ;//装备星级次数
		public int startProgress ;//装备星级进度
		public int authenticate ;//装备鉴定 0未鉴定 1低 2中 3高
		public int progress ;//装备洗炼进度
		public List<EquipAttributeStruct> randomList ;//随机属性 最多4条
		public List<EquipAttributeStruct> fixedList ;//固定属性 最多4条
		public List<EquipAttributeStruct> washList ;//洗练属性 最多4条
		/// <summary>
		/// basicAttr is created once and filled in place. The four lists are only appended to by
		/// Read.
		/// </summary>
		public EquipBagStruct(){
			basicAttr = new EquipAttributeStruct();
			addList = new List<EquipAttributeStruct>();
			randomList = new List<EquipAttributeStruct>();
			fixedList = new List<EquipAttributeStruct>();
			washList = new List<EquipAttributeStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			heroBagId= netReader.ReadString16();
			schemeId = netReader.ReadVaryInt();
			equipId = netReader.ReadVaryInt();
			suit = netReader.ReadVaryInt();
			intensifyExp = netReader.ReadVaryInt();
			quality = netReader.ReadVaryInt();
			equipLv = netReader.ReadVaryInt();
			haveLock = netReader.ReadVaryInt();
			haveWear = netReader.ReadVaryInt();
			warPower = netReader.ReadVaryInt();
			acquireTime = netReader.ReadInt64();
			// basicAttr has no count prefix: exactly one attribute is always read here, unlike the
			// lists that follow.
			basicAttr.Read(netReader);
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					EquipAttributeStruct _addList = new EquipAttributeStruct ();
					_addList.Read(netReader);
					addList.Add(_addList);
				}
			}
			equipStar = netReader.ReadVaryInt();
			equipStarLv = netReader.ReadVaryInt();
			startProgress = netReader.ReadVaryInt();
			authenticate = netReader.ReadVaryInt();
			progress = netReader.ReadVaryInt();
			{
				// Each loop reads exactly as many entries as its count says, and a count of zero
				// leaves that list empty.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					EquipAttributeStruct _randomList = new EquipAttributeStruct ();
					_randomList.Read(netReader);
					randomList.Add(_randomList);
				}
			}
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					EquipAttributeStruct _fixedList = new EquipAttributeStruct ();
					_fixedList.Read(netReader);
					fixedList.Add(_fixedList);
				}
			}
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					EquipAttributeStruct _washList = new EquipAttributeStruct ();
					_washList.Read(netReader);
					washList.Add(_washList);
				}
			}
		}
	}
}
