/*
 * Defines nested records that responses decode: each class's Read pulls its fields from a shared
 * NetReaderStream in declaration order, so a parent's Read hands the same reader to children and
 * continues where they stop. Integers use ReadVaryInt, strings ReadString16 and time values
 * ReadInt64. Classes holding lists build them in the constructor and append on Read.
 * SkillResultStruct nests SkillEffectStruct, which in turn nests EffectTargetStruct, so one skill
 * result read walks all three levels.
 */
using UnityEngine;
using System.Collections.Generic;
using com.fentavan.stream;
using UnityEngine.UI;

namespace game.proto
{
    /// <summary>
    /// Level and experience before and after a change plus expAdd, all read as variable-length
    /// integers in the order declared.
    /// </summary>
    public class RoleExpStruct : com.fentavan.net.socket.BaseReadProtocol
    {
		public int id;
		public int lvBefore;
		public int lvAfter;
		public int expBefore;
		public int expAfter;
		public int expAdd;
		public RoleExpStruct()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadVaryInt();
			lvBefore = netReader.ReadVaryInt();
			lvAfter = netReader.ReadVaryInt();
			expBefore = netReader.ReadVaryInt();
			expAfter = netReader.ReadVaryInt();
			expAdd = netReader.ReadVaryInt();
		}
		
    }
    /// <summary>
    /// An itemId and itemAmount pair, both variable-length integers.
    /// </summary>
    public class SellAcquireStruct : com.fentavan.net.socket.BaseReadProtocol
    {
		public int itemId;
		public int itemAmount;
		public SellAcquireStruct()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			itemId = netReader.ReadVaryInt();
			itemAmount = netReader.ReadVaryInt();
		}
		
    }
    /// <summary>
    /// A string id followed by the integers itemId, isBuy and limitType; the string is read first,
    /// so its length prefix precedes the numbers.
    /// </summary>
    public class ShopItemStruct : com.fentavan.net.socket.BaseReadProtocol
    {
		public string id;
		public int itemId;
		public int isBuy;
		public int limitType;
		public ShopItemStruct()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			itemId = netReader.ReadVaryInt();
			isBuy = netReader.ReadVaryInt();
			limitType = netReader.ReadVaryInt();
		}
		
    }
    /// <summary>
    /// A type followed by refreshTime as a fixed 64-bit value.
    /// </summary>
    public class ShopRefreshTimeStruct : com.fentavan.net.socket.BaseReadProtocol
    {
		public int type;
		public long refreshTime;
		public ShopRefreshTimeStruct()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			type = netReader.ReadVaryInt();
			refreshTime = netReader.ReadInt64();
		}
		
    }
    /// <summary>
    /// A title string, then itemId, amount, haveSign, retroactive and againDraw as variable-length
    /// integers.
    /// </summary>
    public class SignRecordStruct : com.fentavan.net.socket.BaseReadProtocol
    {
		public string title;
		public int itemId;
		public int amount;
		public int haveSign;
		public int retroactive;
		public int againDraw;
		public SignRecordStruct()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			title = netReader.ReadString16();
			itemId = netReader.ReadVaryInt();
			amount = netReader.ReadVaryInt();
			haveSign = netReader.ReadVaryInt();
			retroactive = netReader.ReadVaryInt();
			againDraw = netReader.ReadVaryInt();
		}
		
    }
    /// <summary>
    /// effectId and targetIndex, then a count-prefixed list of EffectTargetStruct entries appended
    /// to the list made in the constructor.
    /// </summary>
    public class SkillEffectStruct : com.fentavan.net.socket.BaseReadProtocol
    {
		public int effectId;
		public int targetIndex;
		public List<EffectTargetStruct> effectTargetList;
		public SkillEffectStruct()
		{
			effectTargetList = new List<EffectTargetStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			effectId = netReader.ReadVaryInt();
			targetIndex = netReader.ReadVaryInt();
			int effectTargetListLen = netReader.ReadVaryInt();
			for( int i = 0;i < effectTargetListLen;i++ )
			{
				EffectTargetStruct tmp = new EffectTargetStruct();
				tmp.Read(netReader);
				effectTargetList.Add(tmp);
			}
		}
		
    }
    /// <summary>
    /// Nine scalar fields, then two count-prefixed lists: BuffStruct entries first,
    /// SkillEffectStruct entries second.
    /// </summary>
    public class SkillResultStruct : com.fentavan.net.socket.BaseReadProtocol
    {
		public int type;
		public int skillId;
		public int actId;
		public int targetId;
		public int cd;
		public int mp;
		public int soul;
		public int morale;
		public int focus;
		public List<BuffStruct> buffList;
		public List<SkillEffectStruct> effectList;
		public SkillResultStruct()
		{
			buffList = new List<BuffStruct>();
			effectList = new List<SkillEffectStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			type = netReader.ReadVaryInt();
			skillId = netReader.ReadVaryInt();
			actId = netReader.ReadVaryInt();
			targetId = netReader.ReadVaryInt();
			cd = netReader.ReadVaryInt();
			mp = netReader.ReadVaryInt();
			soul = netReader.ReadVaryInt();
			morale = netReader.ReadVaryInt();
			focus = netReader.ReadVaryInt();
			// The buff list must be fully read before the effect count, since the effect count
			// follows the last buff on the wire.
			int buffListLen = netReader.ReadVaryInt();
			for( int i = 0;i < buffListLen;i++ )
			{
				BuffStruct tmp = new BuffStruct();
				tmp.Read(netReader);
				buffList.Add(tmp);
			}
			int effectListLen = netReader.ReadVaryInt();
			for( int i = 0;i < effectListLen;i++ )
			{
				// Each SkillEffectStruct reads its own nested target list before control returns
				// here for the next effect.
				SkillEffectStruct tmp = new SkillEffectStruct();
				tmp.Read(netReader);
				effectList.Add(tmp);
			}
		}
		
    }
    /// <summary>
    /// Two strings, id and technologyId, followed by level as a variable-length integer.
    /// </summary>
    public class TechnologyStruct : com.fentavan.net.socket.BaseReadProtocol
    {
		public string id;
		public string technologyId;
		public int level;
		public TechnologyStruct()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			technologyId = netReader.ReadString16();
			level = netReader.ReadVaryInt();
		}
		
    }
    /// <summary>
    /// triggerId, type and value, then two count-prefixed integer lists read directly rather than
    /// through nested structs.
    /// </summary>
    public class TriggerEffectStruct : com.fentavan.net.socket.BaseReadProtocol
    {
		public int triggerId;
		public int type;
		public int value;
		public List<int> addBuffList;
		public List<int> delBuffList;
		public TriggerEffectStruct()
		{
			addBuffList = new List<int>();
			delBuffList = new List<int>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			triggerId = netReader.ReadVaryInt();
			type = netReader.ReadVaryInt();
			value = netReader.ReadVaryInt();
			// addBuffList is fully read before the delBuffList count; both append to lists made in
			// the constructor, so repeated Read calls add to earlier entries.
			int addBuffListLen = netReader.ReadVaryInt();
			for( int i = 0;i < addBuffListLen;i++ )
			{
				int tmp = netReader.ReadVaryInt();
				addBuffList.Add(tmp);
			}
			int delBuffListLen = netReader.ReadVaryInt();
			for( int i = 0;i < delBuffListLen;i++ )
			{
				int tmp = netReader.ReadVaryInt();
				delBuffList.Add(tmp);
			}
		}
		
    }
    /// <summary>
    /// A string id, mapId, bossTime as a 64-bit value, then isAuto and isFirst as variable-length
    /// integers.
    /// </summary>
    public class WorldBossStruct : com.fentavan.net.socket.BaseReadProtocol
    {
		public string id;
		public int mapId;
		public long bossTime;
		public int isAuto;
		public int isFirst;
		public WorldBossStruct()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			mapId = netReader.ReadVaryInt();
			bossTime = netReader.ReadInt64();
			isAuto = netReader.ReadVaryInt();
			isFirst = netReader.ReadVaryInt();
		}
		
    }
}
