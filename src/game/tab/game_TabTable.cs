/*
 * Holds plain data rows for the game's configuration tables: recharge pass, reforging, resonance,
 * resource rooms, rules, server lists, seven-day events, shops, simple abyss stages, skills with
 * their buffs, effects, targets and triggers, small games, star conditions, sundry entries and TD
 * tasks. Top-level Beans hold List fields of small nested Bean types, one per sub-column of a row,
 * so a row and its lists form a tree in which child elements keep no reference to their parent. No
 * class has any method beyond a parameterless constructor, and that constructor only passes the
 * new instance to an optional static XLua delegate. Any values a row carries must therefore be
 * written into the public fields after construction. The constructors create none of the lists, so
 * every List field stays null until it is assigned.
 */
using System.Collections.Generic;
using UnityEngine;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;

namespace game.tab
{
	/// <summary>
	/// One recharge pass row; normal rewards and special currency rewards are kept in two lists of
	/// two different element types, so code that shows or grants rewards has to read both.
	/// </summary>
	public class RechargePassBean
	{
		/// <summary>
		/// Nothing in this class checks uniqueness, so duplicate ids are kept as given and the int
		/// holds values up to 2,147,483,647.
		/// </summary>
		public int id;		//唯一Id

		public int city_level;		//规定需要达到的内城等级

		public int type;		//活动中对应的天数序列

		/// <summary>
		/// C# treats Pid and id as two separate fields, and anything that matches fields by name
		/// has to use this exact case.
		/// </summary>
		public int Pid;		//当天独有的第几个子页签，方便后端区分

		/// <summary>
		/// 达成条件需要计数的数值类型
		/// 1.获得资源处理
		/// 2.穿戴装备数量
		/// 3.发起抽卡次数
		/// 4.镶嵌类型的晶石数量
		/// 5.领取七日奖励可领取
		/// </summary>
		public int cal_tape;

		/// <summary>
		/// 用于计数的进度需要什么条件情况下获得进度(每日奖励是否可领取)
		/// </summary>
		public int progress0;

		/// <summary>
		/// 用于计数的条件的进度条内容ID需求数
		/// 品级：0：紫，1：粉，2：橙（获得资源类型）
		/// 类型：获取该装备任何品级的个数
		/// 类型：12345678，1号花夫人，2号花无伤，3号花红叶，4号花忍蛙，5号简天河，6号简胡噜，7号简如霜，8号简雷蝎      解锁的个数
		/// 类型：12345678，拥有镶嵌类型的晶石个数
		/// 类型：充值进度个数
		/// </summary>
		public int progress1;

		/// <summary>
		/// 用于计数的条件的进度条内容ID（需要参与累计计次的ID）
		/// </summary>
		public string progress2;

		/// <summary>
		/// 活动描述
		/// </summary>
		public string content;

		/// <summary>
		/// Each element has only id and count, so the remark column mentioned in the existing
		/// comment has no field here and is not kept on the object.
		/// </summary>
		public List<RechargePassRewardBean> reward;		//[固定资源类型（1,2,3,4,5,6,7,8,9）,数量，备注]

		/// <summary>
		/// Capitalised, unlike reward; its elements name their key Id and their quantity amount
		/// rather than id and count.
		/// </summary>
		public List<RechargePassSpecialRewardBean> SpecialReward;		//特殊奖励[货币类类型(31：漫游钥匙，32：水晶)，货币数量]

		/// <summary>
		/// 打开界面
		/// </summary>
		public int openView;
		/// <summary>
		/// Each constructor in this file follows the same pattern: it sets no field itself and only
		/// hands the new instance to the class's static delegate when one is installed, so all
		/// fields start at their defaults (0, 0.0 or null) unless that delegate writes them.
		/// </summary>
		public RechargePassBean() {
            // The static field is read once into a local, so the null test and the call below both
            // use the same delegate even if the field is replaced meanwhile.
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        // With no delegate installed nothing runs; for example, new RechargePassBean() leaves
	        // id, city_level, type and Pid at 0, content at null and both reward lists null.
	        __gen_delegate?.Invoke( this );
		}
	    /// <summary>
	    /// Private and static, so every RechargePassBean shares it; each class here declares its
	    /// own field with this name, so a delegate set for one class has no effect on the
	    /// constructors of the others.
	    /// </summary>
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of RechargePassBean.reward; a new instance has id 0 and count 0 unless its
	/// delegate sets them.
	/// </summary>
	public class RechargePassRewardBean
	{
		public int id;		//资源id

		public int count;		//数量
		public RechargePassRewardBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of RechargePassBean.SpecialReward; code copying these into
	/// RechargePassRewardBean has to map Id to id and amount to count, because the field names
	/// differ.
	/// </summary>
	public class RechargePassSpecialRewardBean
	{
		public int Id;		//特殊奖励类型

		public int amount;		//特殊奖励数量
		public RechargePassSpecialRewardBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One reforging recipe: how names are picked, the items it consumes, the resulting equipment
	/// level, fixed main attributes and six separate attribute pools.
	/// </summary>
	public class ReforgedBean
	{
		public int id;		//生成一个装备的数据，ID必须是唯一的。

		/// <summary>
		/// Each element carries one int numb, so this column is a list of numbers, not of name
		/// strings.
		/// </summary>
		public List<ReforgedNameBean> name;		//名字随机到第几个名字，具体名字填在本表下面对应的项中。名字列表按此规则分为：穿戴部位+品质+坐标。

		public int E_source;		//通过炼化台生成的装备，其品质比较固定，不能为完全随机，品质由此列决定，用来限制填写装备品质。

		/// <summary>
		/// Pairs of item id and quantity; an empty or null list means this object records no cost.
		/// </summary>
		public List<ReforgedCostItem1Bean> costItem1;		//生成装备需要的道具

		public int equip_level;		//生成的装备等级

		/// <summary>
		/// Each element pairs an int prop with a double value, so fixed attribute values can be
		/// fractional.
		/// </summary>
		public List<ReforgedMainBean> main;		//主属性列表（主属性及固定属性数值）

		/// <summary>
		/// The six pool lists use six distinct element types with identical prop, min and max
		/// fields; a list of one pool type cannot be assigned to another pool field, so code that
		/// walks all pools has to handle each type separately.
		/// </summary>
		public List<ReforgedFrequency0Bean> frequency0;		//属性池1（详见属性类型及最小最大值，见表1，见表3）

		public List<ReforgedFrequency1Bean> frequency1;		//属性池2

		public List<ReforgedFrequency2Bean> frequency2;		//属性池3

		public List<ReforgedFrequency3Bean> frequency3;		//属性池4

		public List<ReforgedFrequency4Bean> frequency4;		//属性池5

		public List<ReforgedFrequency5Bean> frequency5;		//属性池6
		public ReforgedBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	public class ReforgedNameBean
	{
		public int numb;		//名字
		public ReforgedNameBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	public class ReforgedCostItem1Bean
	{
		public int itemid;		//装备消耗物品id

		public int num;		//消耗数量
		public ReforgedCostItem1Bean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	public class ReforgedMainBean
	{
		public int prop;		//1力量速度命中闪避（火伤风伤抗魔）2最大生命，3物防，4魔防
		public double value;		//固定属性具体数值
		public ReforgedMainBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of ReforgedBean.frequency0; min and max are doubles and nothing here checks min
	/// &lt;= max, so a row with min 5 and max 3 is stored as given.
	/// </summary>
	public class ReforgedFrequency0Bean
	{
		public int prop;		//属性池详见表3
		public double min;		//最小滚动的数值
		public double max;		//最大滚动的数值
		public ReforgedFrequency0Bean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Same fields as ReforgedFrequency0Bean; it is the element type of ReforgedBean.frequency1.
	/// </summary>
	public class ReforgedFrequency1Bean
	{
		public int prop;		//属性池详见表3
		public double min;		//最小滚动的数值
		public double max;		//最大滚动的数值
		public ReforgedFrequency1Bean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Same fields as ReforgedFrequency0Bean; it is the element type of ReforgedBean.frequency2.
	/// </summary>
	public class ReforgedFrequency2Bean
	{
		public int prop;		//属性池详见表3
		public double min;		//最小滚动的数值
		public double max;		//最大滚动的数值
		public ReforgedFrequency2Bean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Same fields as ReforgedFrequency0Bean; it is the element type of ReforgedBean.frequency3.
	/// </summary>
	public class ReforgedFrequency3Bean
	{
		public int prop;		//属性池详见表3
		public double min;		//最小滚动的数值
		public double max;		//最大滚动的数值
		public ReforgedFrequency3Bean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Same fields as ReforgedFrequency0Bean; it is the element type of ReforgedBean.frequency4.
	/// </summary>
	public class ReforgedFrequency4Bean
	{
		public int prop;		//属性池详见表3
		public double min;		//最小滚动的数值
		public double max;		//最大滚动的数值
		public ReforgedFrequency4Bean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Same fields as ReforgedFrequency0Bean; it is the element type of ReforgedBean.frequency5.
	/// </summary>
	public class ReforgedFrequency5Bean
	{
		public int prop;		//属性池详见表3
		public double min;		//最小滚动的数值
		public double max;		//最大滚动的数值
		public ReforgedFrequency5Bean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One advancement step: its kind, the following step, the items it consumes and an int time
	/// value.
	/// </summary>
	public class ResonanceBean
	{
		public int id;		//主键ID
		public int type;		//进阶类型（1.试炼 2.神器）
		public int nextstep;		//key:target next:base
		/// <summary>
		/// Each element names an item and how many of it are consumed; several elements mean
		/// several items are needed for one step.
		/// </summary>
		public List<ResonanceExpendBean> expend;		//进阶消耗
		public int cd;		//进阶时间
		public ResonanceBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of ResonanceBean.expend; itemId uses a capital I, unlike itemid in the cost
	/// types of other tables.
	/// </summary>
	public class ResonanceExpendBean
	{
		public int itemId;		//进阶道具 
		public int cost;		//进阶消耗
		public ResonanceExpendBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One resource room; its five reward lists use four element shapes, because firstaward and
	/// sweepaward elements carry a weight while the other three carry only itemid and num.
	/// </summary>
	public class ResourceRoomBean
	{
		public int id;		//资源房ID

		public int type;		//资源房类型，类型包括铜钱、元宝、晶石等

		/// <summary>
		/// 挑战副本
		/// </summary>
		public string challroom;

		/// <summary>
		/// 通过副本
		/// </summary>
		public string passroom;

		/// <summary>
		/// Elements carry a weight next to itemid and num, unlike firstreward below, whose elements
		/// have no weight.
		/// </summary>
		public List<ResourceRoomFirstawardBean> firstaward;		//首次锦囊奖励

		public List<ResourceRoomSweepawardBean> sweepaward;		//扫荡锦囊奖励

		public List<ResourceRoomFirstrewardBean> firstreward;		//首次奖励

		/// <summary>
		/// loopreward and looprewards differ by one letter and are different types, so make sure an
		/// edit targets the intended one.
		/// </summary>
		public List<ResourceRoomLooprewardBean> loopreward;		//扫荡奖励

		public List<ResourceRoomLooprewardsBean> looprewards;		//滚服奖励

		public int combat;		//战斗力

		public int mon_power;		//妖神力等级

		/// <summary>
		/// condi1 is read together with condi1_value and condi1_txt; condi2 and its two fields
		/// below form the same kind of group for sweeping.
		/// </summary>
		public int condi1;		//挑战要求

		public int condi1_value;		//挑战要求参数

		public string condi1_txt;		//挑战要求描述

		public int condi2;		//扫荡要求

		public int condi2_value;		//扫荡要求参数

		public string condi2_txt;		//扫荡要求描述

		public int master;		//印鉴等级

		/// <summary>
		/// 资源房
		/// </summary>
		public string battlebg;
		public ResourceRoomBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of firstaward; weight is an int, so weights can only be whole numbers.
	/// </summary>
	public class ResourceRoomFirstawardBean
	{
		public int itemid;		//首次锦囊奖励基础ID

		public int num;		//奖励基础数量

		public int weight;		//权重
		public ResourceRoomFirstawardBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Same fields as ResourceRoomFirstawardBean, kept as a separate type for sweepaward.
	/// </summary>
	public class ResourceRoomSweepawardBean
	{
		public int itemid;		//扫荡锦囊奖励基础ID

		public int num;		//锦囊奖励奖励基础数量

		public int weight;		//权重
		public ResourceRoomSweepawardBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	public class ResourceRoomFirstrewardBean
	{
		public int itemid;		//首次灵石奖励ID

		public int num;		//首次灵石奖励数量
		public ResourceRoomFirstrewardBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of loopreward; it has the same fields as ResourceRoomLooprewardsBean, but the
	/// two types cannot be swapped.
	/// </summary>
	public class ResourceRoomLooprewardBean
	{
		public int itemid;		//扫荡奖励-矿物ID

		public int num;		//扫荡奖励-矿物每1000分钟数量
		public ResourceRoomLooprewardBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	public class ResourceRoomLooprewardsBean
	{
		public int itemid;		//扫荡奖励-灵石ID

		public int num;		//扫荡奖励-灵石每1000分钟数量
		public ResourceRoomLooprewardsBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One resource type row, pairing display data (name, icon, quality) with numbers such as value
	/// and the sweep cost.
	/// </summary>
	public class ResourceTypeBean
	{
		public int id;		//资源房类型ID

		/// <summary>
		/// 铜钱
		/// </summary>
		public string name;

		public string icon;		//图标

		public int quality;		//品质

		public int type;		//类型

		public int value;		//数值

		/// <summary>
		/// 铜钱基础
		/// </summary>
		public string looptxt;

		public int sweep;		//扫荡活跃消耗
		public ResourceTypeBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One rules text entry: a name, an int type and the text itself.
	/// </summary>
	public class RulesBean
	{
		public int id;		//主键ID

		/// <summary>
		/// 规则
		/// </summary>
		public string name;

		public int type;		//类型

		public string txt;		//介绍
		public RulesBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One server entry; the Formal, IntranetTest and Test server classes have the same eight
	/// fields but are three separate types, so a list of one cannot hold rows of another.
	/// </summary>
	public class ServerConfigFormalBean
	{
		public int id;		//区服端口配置自增ID

		public string name;		//区服名称

		public string ip;		//区服ip地址

		/// <summary>
		/// A plain int, so values outside the 0 to 65535 range of a network port are held here as
		/// well.
		/// </summary>
		public int port;		//区服端口号

		public int isNew;		//是否展示NEW 0=不展示 1=展示

		/// <summary>
		/// Has three values in the existing comment, so enabled == 1 and enabled != 0 give
		/// different answers for a row with -1.
		/// </summary>
		public int enabled;		//是否在线 1=在线 0=落网 -1=删除

		public int areaId;		//服务器所属区服 1=1区

		/// <summary>
		/// Separate from enabled: a row can be online and still report either room state.
		/// </summary>
		public int status;		//房间状态 1=流畅 2=爆满
		public ServerConfigFormalBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Same layout as ServerConfigFormalBean, as a separate type for the intranet test list.
	/// </summary>
	public class ServerConfigIntranetTestBean
	{
		public int id;		//区服端口配置自增ID

		public string name;		//区服名称

		public string ip;		//区服ip地址

		public int port;		//区服端口号

		public int isNew;		//是否展示NEW 0=不展示 1=展示

		public int enabled;		//是否在线 1=在线 0=落网 -1=删除

		public int areaId;		//服务器所属区服 1=1区

		public int status;		//房间状态 1=流畅 2=爆满
		public ServerConfigIntranetTestBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Same layout as ServerConfigFormalBean, as a separate type for the test list.
	/// </summary>
	public class ServerConfigTestBean
	{
		public int id;		//区服端口配置自增ID

		public string name;		//区服名称

		public string ip;		//区服ip地址

		public int port;		//区服端口号

		public int isNew;		//是否展示NEW 0=不展示 1=展示

		public int enabled;		//是否在线 1=在线 0=落网 -1=删除

		public int areaId;		//服务器所属区服 1=1区

		public int status;		//房间状态 1=流畅 2=爆满
		public ServerConfigTestBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One seven-day event task; it shares cal_tape, progress0, progress1, progress2 and openView
	/// with RechargePassBean but has no city_level or Pid, and adds price discount fields.
	/// </summary>
	public class SevenDayConfigBean
	{
		public int id;		//唯一Id自动生成

		/// <summary>
		///[当前是活动中哪个天数序列][活动类型]
		/// </summary>
		public int type;

		/// <summary>
		/// Kept apart from type, which the comment above describes as combining the day and the
		/// activity kind.
		/// </summary>
		public int day;		//活动中对应的天数序列

		public int task_type;		//每日的子活动

		/// <summary>
		/// 达成条件需要计数的数值类型
		/// 1.获得资源处理
		/// 2.穿戴装备数量
		/// 3.发起抽卡次数
		/// 4.镶嵌类型的晶石数量
		/// 5.领取七日奖励可领取
		/// </summary>
		public int cal_tape;

		/// <summary>
		/// 用于计数的进度需要什么条件情况下获得进度(每日奖励是否可领取)
		/// </summary>
		public int progress0;

		/// <summary>
		/// 用于计数的条件的进度条内容ID需求数
		/// 品级：0：紫，1：粉，2：橙（获得资源类型）
		/// 类型：获取该装备任何品级的个数
		/// 类型：12345678，1号花夫人，2号花无伤，3号花红叶，4号花忍蛙，5号简天河，6号简胡噜，7号简如霜，8号简雷蝎      解锁的个数
		/// 类型：12345678，拥有镶嵌类型的晶石个数
		/// </summary>
		public int progress1;

		/// <summary>
		/// 用于计数的条件的进度条内容ID（需要参与累计计次的ID）
		/// </summary>
		public string progress2;

		/// <summary>
		/// 打开界面
		/// </summary>
		public int openView;

		/// <summary>
		/// Elements hold only id and count; the nested equipment, talent and artifact parts
		/// described in the existing comment have no fields here and are not kept on the object.
		/// </summary>
		public List<SevenDayConfigAward1Bean> award1;		//[[固定资源类型（1,2,3,4,5,6,7,8,9，10，元宝,铜钱），数量（资源）],[装备ID,（装备等级，品级，品阶，最低属性数量限制，总数），数量,[[佩戴天赋ID,等级,性别加成-1女2男],[置灰天赋ID，置灰天赋等级，置灰性别加成-1女2男]],[[随机附加属性类型0固定属性为0,随机属性为需求的属性id],[随机附加属性1最小值，2最大值],[随机附加属性2最小值，3最大值]，[随机附加属性3最小值，4最大值],[神器ID，等级，星级，类型（神器随机附加-1随机，0指定第二条随机,1指定第三条随机）,随机附加属性类型0固定属性为0,随机属性为需求的属性id,随机附加属性1最小值，随机附加属性1最大值，随机附加属性2最小值，随机附加属性2最大值]],[皮肤ID]],,[时装id,数量]]

		/// <summary>
		/// 描述
		/// </summary>
		public string task_des;

		/// <summary>
		/// 1描述
		/// </summary>
		public string item_des;

		/// <summary>
		/// Pairs of item id and amount, the same shape as jb_price below but a different type.
		/// </summary>
		public List<SevenDayConfigDiscount_itemBean> discount_item;		//价格折扣物品消耗道具

		public List<SevenDayConfigJb_priceBean> jb_price;		//价格折扣

		/// <summary>
		/// Decides how the counts in jb_price are read, so jb_price and discount have to be read
		/// together.
		/// </summary>
		public int discount;		//价格折扣折扣(1表示百分比w_discount，2表示固定折扣)
		public SevenDayConfigBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of award1; only id and count exist, whatever the long id list says.
	/// </summary>
	public class SevenDayConfigAward1Bean
	{
		public int id;		//100铜钱101玉符102灵石103记录残页104紫晶；300水晶；301绑定魄晶；500乾坤石；600蛋黄酥10011号花夫人碎片10022号花碎片10033号花碎片10044号花碎片10055号简碎片10066号简碎片10077号简碎片10088号简碎片30001记忆碎片30002留白碎片30003永夜碎片30004长衣碎片30005苍霜碎片30006白桦碎片30007显榆碎片30008白芙碎片30009青柯碎片300010渊深碎片300011玲珑碎片300012天光碎片300013虞姬碎片300014赵云碎片300015王昭君碎片300016陆逊碎片
		//品质配置：1.白2.绿3.蓝4.紫5.粉
		//优化：1.铜钱，2.玉符，3.晶石，4.记忆残页，5.紫晶，6.水晶，7.绑定魄晶，8.乾坤石  11.1号花夫人碎片 12.2号花碎片 13.3号花碎片 14.4号花碎片 15.简天河碎片 16.简胡噜碎片 17.简如霜碎片 18.简雷蝎碎片
		public int count;
		public SevenDayConfigAward1Bean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of discount_item.
	/// </summary>
	public class SevenDayConfigDiscount_itemBean
	{
		public int id;		//道具id
		public int count;		//道具数量
		public SevenDayConfigDiscount_itemBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of jb_price; count holds the discount number, not a quantity of items.
	/// </summary>
	public class SevenDayConfigJb_priceBean
	{
		public int id;		//价格物品id
		public int count;		//折扣数值
		public SevenDayConfigJb_priceBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One shop item: what is sold, how many, how it is paid for and how often it can be bought.
	/// </summary>
	public class ShopBean
	{
		public int id;		//商品id

		public int type;		//商品类型

		public int item_tid;		//道具

		public int quality;		//道具要求

		public int item_num;		//道具数量

		public int pay_type;		//支付类型 1=玉符 2=铜钱 3=晶石

		public int price;		//价格

		/// <summary>
		/// An int cannot hold null, so an empty optional price shows up as some number, 0 when the
		/// field is left untouched.
		/// </summary>
		public int original_price;		//原价，可选

		public int pay_limit;		//限购数量

		public int prob;		//必得倍数

		/// <summary>
		/// A string although the existing comment lists 0, 1 and 2, so those codes compare as text,
		/// and "0" is not equal to 0.
		/// </summary>
		public string discount;		//推荐，可选 0没有，1热销，2限时

		/// <summary>
		/// Spelled max_mum; keep this spelling for any lookup by name.
		/// </summary>
		public int max_mum;		//可一次购买的最大数量
		public ShopBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One shop type's refresh rules; refreshType and refreshParam are single ints, while
	/// refreshCost lists the items a refresh uses.
	/// </summary>
	public class ShopConfigBean
	{
		public int id;		//商店类型

		public int refreshType;		//刷新类型 1道具 2铜钱

		public int refreshParam;		//刷新类型个数

		public int refreshLimit;		//刷新换购次数

		public List<ShopConfigRefreshCostBean> refreshCost;		//刷新道具道具id和道具数量

		public int num;		//刷新获得商品数
		public ShopConfigBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of refreshCost; itemNum pairs with itemId as the amount.
	/// </summary>
	public class ShopConfigRefreshCostBean
	{
		public int itemId;		//商品类型

		public int itemNum;
		public ShopConfigRefreshCostBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Extra rewards for one simple abyss level; LevelName and layer repeat fields of
	/// Simple_abyssBean, so the two tables must be kept in step by hand.
	/// </summary>
	public class SimpleAwardBean
	{
		public int id;		//关联的简易永夜ID

		/// <summary>
		/// 关联简易永夜关卡名
		/// </summary>
		public string LevelName;

		/// <summary>
		/// 永夜层数
		/// </summary>
		public int layer;

		/// <summary>
		/// Each element holds an item id and a count; an empty list adds no extra rewards.
		/// </summary>
		public List<SimpleAwardExtraAwardsBean> extraAwards;		//额外奖励
		public SimpleAwardBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	public class SimpleAwardExtraAwardsBean
	{
		public int id;		//道具ID

		public int count;		//数量
		public SimpleAwardExtraAwardsBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One simple abyss level with its unlock cost, first clear rewards and idle rewards.
	/// </summary>
	public class Simple_abyssBean
	{
		public int id;		//简易永夜id

		public string LevelName;		//简易永夜关卡名

		public int layer;		//简易永夜层数

		/// <summary>
		/// Separate from id, so a level's row key and its stage id can differ.
		/// </summary>
		public int armyId;		// 对应的简易永夜关卡ID

		/// <summary>
		/// 开放条件 第一个是需求物品Id 第二个是需求数量
		/// </summary>
		public List<Simple_abyssCostItemBean> costItem;

		/// <summary>
		/// 获得首次扫荡奖励开放
		/// </summary>
		public List<Simple_abyssFirstAwardsBean> firstAwards;

		public List<Simple_abyssSweepAwardsBean> sweepAwards;		//关卡挂机奖励
		public Simple_abyssBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of costItem; uses lowercase itemid and itemnum, unlike
	/// Simple_abyssFirstAwardsBean's id and count.
	/// </summary>
	public class Simple_abyssCostItemBean
	{
		public int itemid;		//需求的物品id

		/// <summary>
		/// 需求的物品数量
		/// </summary>
		public int itemnum;
		public Simple_abyssCostItemBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	public class Simple_abyssFirstAwardsBean
	{
		public int id;		//道具ID

		public int count;		//数量
		public Simple_abyssFirstAwardsBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Same fields as Simple_abyssFirstAwardsBean but a separate type, used for sweepAwards.
	/// </summary>
	public class Simple_abyssSweepAwardsBean
	{
		public int id;		//道具ID

		public int count;		//数量，每6秒的数量
		public Simple_abyssSweepAwardsBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One skill at one level: its kind, name, resources, target type, resource cost and
	/// sub-skills.
	/// </summary>
	public class SkillBean
	{
		public int id;		//编号

		public int skill_act;		//1 表示主动技能 2 表示被动技能

		public int skill_run;		//1 普通技能 2 至尊技能 3 怒气技能 4 比武阵法技能 5 玩法类技能 6 阵法技能

		public int level;		//技能等级

		public string skill_name;		//技能名称

		public string skill_clip;		// 释放技能资源 Unit/Unit_Skilleffect

		public string skill_mp3;

		public int skill_type;		//1 普通技能 2 暴击技能

		/// <summary>
		/// 目标是敌方贴脸目标，还是友方全体目标  3是奴隶 4友方全体目标（包括自己）
		/// </summary>
		public int target_type;

		/// <summary>
		/// A list of ints; an empty or null list means this row lists no sub-skills.
		/// </summary>
		public List<int> sub_skills_id;		//被动技变为主动技能的子技能 主动技能跟随被动技能的子技能 被动技阵法技能的子技能

		/// <summary>
		/// Read together with resource_num below, one naming what is spent and the other how much.
		/// </summary>
		public int resource_type;		// 释放技能消耗资源类型

		public int resource_num;		// 释放技能消耗资源数量

		/// <summary>
		/// 属性加成 类型 数值玉符 1.2.15
		/// </summary>
		public string skill_tips;
		public SkillBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One rule that attaches a buff from a skill: target side, trigger list, buff id, chance,
	/// value, duration in turns and count.
	/// </summary>
	public class SkillBuffFactoryBean
	{
		public int id;		//唯一码

		public string name;		//名称

		public int skill_id;		//技能ID

		public int target;		//状态新增目标, 1自己，2敌人

		public int condition_relation;		//触发条件的关系乘1与2或

		/// <summary>
		/// Several trigger ids in one list; condition_relation above decides whether all or any of
		/// them must hold.
		/// </summary>
		public List<int> trigger;		//触发ID-触发器衍生表

		public int buff_id;		//状态ID-状态衍生表

		public int buff_vary;		//状态3种情况ants：1新增，2刷新，3共存

		/// <summary>
		/// A double, so chances can be fractional, unlike the int fields around it.
		/// </summary>
		public double buff_rate;		//概率

		public double buff_val;		//状态下的属性参数

		public int bout;		//状态下的回合数

		public int buff_num;		//状态的计数数量

		public int next_buff;		//下一代状态的触发条件
		public SkillBuffFactoryBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One buff definition with its display data, whether it stacks, whether it is harmful, and its
	/// default chance, duration and rate.
	/// </summary>
	public class SkillBufferBean
	{
		public int id;		//状态ID

		public string name;		//名称

		public string clip;		//表现

		public string icon;		//图标

		/// <summary>
		/// An int, not a bool, so any value other than the ones the table uses still has to be
		/// handled by the reader.
		/// </summary>
		public int repeat;		//是否可叠加

		public int is_debuff;		//增益状态还是负面状态:1增益，2负面

		public double suc_rate;		//默认成功的概率:1

		public int round;		//状态持续的回合数:0-4（这个要从挂接位置获得回合数）

		public double rate;		//默认属性额外增加的比例:0-1（这个要从挂接位置获随机数）

		public string info;		//信息
		public SkillBufferBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Display effects for one skill, grouped as three lists of strings.
	/// </summary>
	public class SkillClipBean
	{
		public int id;		//编号

		/// <summary>
		/// A string, unlike the int skill ids in SkillBean and SkillBuffFactoryBean, so matching
		/// them means converting one side.
		/// </summary>
		public string skill_id;		//技能编号

		/// <summary>
		/// Entries are read by position: per the existing comment the first two belong to the
		/// caster and the next two to the target, so a list shorter than four has no target
		/// entries.
		/// </summary>
		public List<string> paint_effect;		//绘画效果 前两个参数是给施法者的，后两个参数是给目标敌人的

		public List<string> use_skill_effect;		//使用技能效果（走到目标的动作）前两个参数是给施法者的，后两个参数是给目标敌人的

		public List<string> bullet_effect;		//子弹效果（具体技能效果）特效命中效果（受击特效）

		public string describe;		//技能描述
		public SkillClipBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Items needed to strengthen one skill, with one list each for levels five, four and three,
	/// declared in that order.
	/// </summary>
	public class SkillConsumeBean
	{
		public int id;		//技能id

		public List<SkillConsumeStrengthen_fiveBean> strengthen_five;		//等级5需求的道具ID和数量

		public List<SkillConsumeStrengthen_fourBean> strengthen_four;		//等级4需求的道具ID和数量

		public List<SkillConsumeStrengthen_threeBean> strengthen_three;		//等级3需求的道具ID和数量
		public SkillConsumeBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	public class SkillConsumeStrengthen_fiveBean
	{
		public int itemid;		//消耗道具id 奇遇技能基本消耗：10001水晶，10003玉符，10004灵石

		public int itemnum;		//数值 奇遇技能基本消耗数量按等级：1300 2400 3700 5200 7000

		public SkillConsumeStrengthen_fiveBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	public class SkillConsumeStrengthen_fourBean
	{
		public int itemid;		//奇遇技能物品ID写100000

		public int itemnum;
		public SkillConsumeStrengthen_fourBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of strengthen_three; the half-of-strengthen_five relation in its comment is not
	/// computed here, so the stored number is whatever the row holds.
	/// </summary>
	public class SkillConsumeStrengthen_threeBean
	{
		public int itemid;		//strengthen_five对应的三个货币，3009 金，3010木，3011水，3012火，3013土

		public int itemnum;		//消耗数量为strengthen_five数值的1/2
		public SkillConsumeStrengthen_threeBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One skill effect: timing, target side, hit points, formula and coefficients, ranges, extra
	/// attributes and buffs.
	/// </summary>
	public class SkillEffectBean
	{
		public int id;		//编号

		public string name;		//编号描述

		public int perform_time;		//技能效果的总时间

		public int target_id;		//技能效果目标（2表示被攻击者，1表示攻击者）

		public int effect_type;		//1伤害2治疗

		public List<string> hit_clip;		//技能受击资源 Unit/Unit_SkillClip

		/// <summary>
		/// Each element pairs an int timing percentage with a double weight for one hit of a
		/// multi-hit effect.
		/// </summary>
		public List<SkillEffectHit_pointBean> hit_point;		//每段命中点及影响权重，权重及时间百分比，轮次必须为整数，公式为：命中点时间百分比*第9个参数（时间）=技能公式计算几倍的数值

		public int formula_template;		//公式

		public string formulation;		//默认公式

		/// <summary>
		/// Doubles read by position as the formula's parameters.
		/// </summary>
		public List<double> coes;		//对应公式里的默认参数

		/// <summary>
		/// 默认多少比例吸血 0-1
		/// </summary>
		public double suck_blood;

		/// <summary>
		/// Elements hold min and max doubles; nothing here checks that min is not above max.
		/// </summary>
		public List<SkillEffectRangeBean> range;		//公式计算取值上限和下限

		/// <summary>
		/// 附加属性:先攻击目标，再施法者
		/// </summary>
		public List<int> extra_props;

		/// <summary>
		/// 额外附加属性对象：1自己本身，2敌方技能目标。为空时默认对技能目标加成
		/// </summary>
		public List<int> extra_props_store;

		/// <summary>
		/// 释放的状态
		/// </summary>
		public List<int> buffs;

		/// <summary>
		/// 攻击释放buff对象
		/// </summary>
		public List<int> target_buffs;

		/// <summary>
		/// 是否无视护盾穿刺
		/// </summary>
		public int ignore_resistance;

		/// <summary>
		/// 是否超级触发
		/// </summary>
		public int over_trigger;

		/// <summary>
		/// 伤害计算一万的分母
		/// </summary>
		public int value2;
		public SkillEffectBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// timing is an int percentage while weight is a double, so the two scale differently.
	/// </summary>
	public class SkillEffectHit_pointBean
	{
		public int timing;		//命中点时间百分比

		public double weight;		//第几段的数值百分比
		public SkillEffectHit_pointBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of SkillEffectBean.range.
	/// </summary>
	public class SkillEffectRangeBean
	{
		public double min;

		public double max;
		public SkillEffectRangeBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Same leading fields as SkillBuffFactoryBean, but triggers is a single int where
	/// SkillBuffFactoryBean has a list, and its trigger chance is a double.
	/// </summary>
	public class SkillEffectHarmPropBean
	{
		public int id;		//唯一码

		public string name;		//名称

		public int skill_id;		//技能ID

		public int target;		//状态新增目标, 1自己，2敌人

		public int condition_relation;

		public int triggers;

		public double trigger_rate;

		public int type;

		public double value;

		public int next_prop;
		public SkillEffectHarmPropBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One strengthening option: replacement skill ids, per-turn adjustments and five values.
	/// </summary>
	public class SkillStrengthenBean
	{
		public int id;		//强化编号

		public string name;		//增强描述

		/// <summary>
		/// A list of ints; the number of entries depends on how many routes the row lists.
		/// </summary>
		public List<int> replace_skill;		//不同路线强化后的不同技能ID和伤害触发规则

		/// <summary>
		/// Elements pair an int id with a double value.
		/// </summary>
		public List<SkillStrengthenPropup_idBean> propup_id;		//持续状态剩余回合数的增减（只有怒气技有ID：1121-1132才可以用） 需要和	技能量+技能riquest表格一起使用得到按表需求

		/// <summary>
		/// 1.3.5.10.13.15.100
		/// </summary>
		public string value1;

		/// <summary>
		/// 1.3.5.10.13.15.100
		/// </summary>
		public double value2;

		/// <summary>
		/// 1.3.5.10.13.15.100
		/// </summary>
		public double value3;

		/// <summary>
		/// 1.3.5.10.13.15.100
		/// </summary>
		public double value4;

		/// <summary>
		/// 1.3.5.10.13.15.100
		/// </summary>
		public double value5;
		public SkillStrengthenBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of propup_id; value is a double even though it counts turns.
	/// </summary>
	public class SkillStrengthenPropup_idBean
	{
		public int id;		//回合ID

		public double value;		//持续状态剩余回合数加减的回合数值
		public SkillStrengthenPropup_idBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One skill expression: target side, result kind, attribute type, calculation mode, buffs and
	/// several integer parameters.
	/// </summary>
	public class SkillSubBean
	{
		public int id;		//表达式编号

		public int target_id;		//是表达式作用目标 1是施法者 2是被攻击者

		public int skill_expression;		//技能表达式 100 表示技能表达式是第100-199，后续有多个表达式才需要区别，通常情况下用不到

		public int hurt;		//1处理当场的伤害数值（血量）2.处理其他的数值（文字部分）

		public int skill_result;		//表达式计算结果type：1伤害，2治疗，3三种属性值修改，4是buff

		public int prop_type;		//当skill_result为3时对应的属性类型：1力量+速度值 2命中+闪避 3生命值 4火伤+风伤，5火抗+风抗,6抗魔+电抗,7物攻+物防,8魔伤+魔抗,9速度值,10风抗,11抗魔,12电抗,13物伤+物抗,14暴击,15抗暴击,16抗暴击伤触发率,17抗暴击伤值,18AP,19MP,20护盾,22物防穿透,23魔防穿透,,24物伤,25魔传,26物防,27魔防,28暴击率2981,29技能增幅,30技能减免,31暴击伤害加成,32风伤,33火伤,34土伤,35抗魔,36电抗,37火抗,38风抗,39血量2995,40AP2996,41MP2997,42攻击力2998,43速度值3007,44魔防穿透3030

		public int neglect_dc;		//是否无视回合数：1无视2不无视

		public double skill_val;		//属性是否叠加2默认为0

		public int skill_base;		//是比值计算或者是加法计算  1绝对值计算 2百分比计算(有属性值的配置:默认按百分比计算) 代替原数组 3加法比计算 4附加buff计算

		/// <summary>
		/// Read alongside buff_rate below by position; a list of different length leaves some ids
		/// without a rate, and nothing here compares the lengths.
		/// </summary>
		public List<int> buff_id;		//技能效果对应的Id   如果skill_base为0，在作用完成后移除buff

		public List<double> buff_rate;		//技能效果对应的概率  如果skill_base为0，在作用完成后移除buff

		/// <summary>
		/// A double although it counts turns.
		/// </summary>
		public double next_result;		//如果是努力释放的buff，下代释放的回合轮数，以自身回合开始时减1扣除，扣完后下代释放

		public int skill_result_val1;		//1真实伤害基本值,2附加真实伤害:1+生命值等级*160

		public int skill_result_val2;		//若有多个target_id的数值填在这里，历史代码需要修改

		public int skill_result_val3;		//skill_result_val2没有值才能读取这个参数

		public int skill_result_val4;		//当skill_result=1-2的时候才能用

		public int skill_result_val5;		//攻击公式2%

		public string skill_clip;		//技能表达式前缀播放的动特效
		public SkillSubBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One target selection rule: side, whether the caster is included, how many to pick, whether
	/// selection is fixed, and batch weights.
	/// </summary>
	public class SkillTargetBean
	{
		public int id;		//目标编号

		public int type;		//触发目标类型

		public int count_type;		//触发目标数值计算类型 （和进入数值有关的计算）

		public int target;		//目标描述

		public string name;

		public int camp;		//1己方未死2敌方未死(仅1和3表出战目标)3己方已死

		public int include;		//包含自己 1 不包含自己(优先本体，进入后再执行规则) 2包含自己

		public int count;		//选取的个数（存在选取随机数值多个场合 10209陌笙技能）

		public int fixed_find;		//目标获取方法0非固定，1固定

		public int next_search;		//适用表达式的轮次选择，默认为-1 上一轮，0从本体开始选择 -1上一轮

		/// <summary>
		/// A list of ints giving weights across target batches.
		/// </summary>
		public List<int> structure;		//目标总批次的权重关系

		public List<int> offset_arr;		//[0实体1.2...］

		public string info;
		public SkillTargetBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One trigger: its action, timing, event, conditions, which side it fires on, its effects and
	/// limits.
	/// </summary>
	public class SkillTriggerBean
	{
		public int id;		//编号

		public string name;		//编号描述

		public int action;		//触发器行为

		public int opportunity;		//触发时机

		public int trigger_out;		//触发的事件

		public int condition_relation;		//条件满足关系

		/// <summary>
		/// Int condition ids; condition_relation above says how they combine.
		/// </summary>
		public List<int> conditions;		//这个的trigger列表【触发条件】，trigger 条件集合或者条件状态

		public int release_taget;		//释放主体 1自己，2敌方

		public int table_type;		//表格类型

		/// <summary>
		/// Effect ids run when the trigger fires; an empty list runs none.
		/// </summary>
		public List<int> skill_effects;		//技能效果列表

		public int cd;		//cd时间

		public int effect_num;		//lev2——技能过滤器生效个数

		public int num_limit;		//improve——技能概率提升生效次数

		/// <summary>
		/// 触发器描述
		/// </summary>
		public string teigger_express;

		/// <summary>
		/// 触发器图标
		/// </summary>
		public string trigger_icon;

		/// <summary>
		/// 触发器战斗描述
		/// </summary>
		public string trigger_describe;
		public SkillTriggerBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One trigger condition: which side is checked, chance, the targets used, state checks and the
	/// value compared.
	/// </summary>
	public class SkillTriggerConBean
	{
		public int id;		//编号

		public string name;		//条件描述

		public int trigger_target;		//哪一方触发根据双方状态【1a一方，2b一方】

		public int act_trigger_owner;		//主动哪一个对象,ACT用，主动是触发器携带者的所有者 1自己，2敌方

		public int target_trigger_owner;		//被动哪一个对象 ，TARGET用，被动是触发器携带者的所有者 1自己，2敌方

		public int trigger_status;		//0不检查 ，1回合数的单双

		/// <summary>
		/// A double chance, unlike the int fields around it.
		/// </summary>
		public double odds;		//检查概率

		/// <summary>
		/// target and target_realation form one pair, and target1 with target_realation1 form a
		/// second, so each pair is read together.
		/// </summary>
		public int target;		//获取目标ID ：1.本体，-1上一步目标

		public int target_realation;		//获取目标ＩＤ１只做情况参考

		public int target1;		//获取目标 2.触发器持有方，-1对方 也是状态关系下的1一方(知道带着状态的人还是目标反击的人) 上一步目标

		public int target_realation1;		//获取目标ＩＤ２只做情况参考

		public int state_type;		//状态ID类别 597带着状态目标 598带着状态排除目标

		public int state_relation;		//目标状态关系，也是状态关系下的2二方

		public int value_type;		//0数值类型0固定值，1比较值，2状态参与【1攻击力，2防御力，3回合数，4状态数目】，597hp数值

		public int value;		//数值类型2的数值

		public int prop_type;		//数值类型预设属性 1攻击力，2防御力 3回合数 4状态数目 5生命计算 6付出hp 7hp比较】5按数値体比较 6数値修正 7兵种 8性别

		public double prop_value;		//数值类型预设属性数值 529我方持有焚血 530心平气合
		public SkillTriggerConBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One small game entry with text, a popup, an int display time and a double chance.
	/// </summary>
	public class SmallGameBean
	{
		public int id;		//俑魔的id从101开始

		/// <summary>
		/// 俑魔名
		/// </summary>
		public string name;

		public string view;		//弹窗

		/// <summary>
		/// 提示
		/// </summary>
		public string bgtxt;

		public int time;		//界面展示秒数

		/// <summary>
		/// 三选一的概率
		/// </summary>
		public double trispro;
		public SmallGameBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One small game stage: entry and exit, monster count ranges, army ids, and normal, boss and
	/// special reward pools.
	/// </summary>
	public class SmallGameEXBean
	{
		public int id;		//序

		/// <summary>
		/// An int here, not a string as in SmallGameBean.
		/// </summary>
		public int name;		//名字

		public int entry;		//入

		public int export;		//出

		/// <summary>
		/// 普通俑魔数量
		/// </summary>
		public List<SmallGameEXMonster_numBean> monster_num;

		/// <summary>
		/// Army ids as a plain list of ints.
		/// </summary>
		public List<int> army;

		public int monster_rewnum;

		/// <summary>
		/// 普通俑魔奖励
		/// </summary>
		public List<SmallGameEXRewardBean> reward;

		public int boss;

		public int boss_monster_rewnum;

		/// <summary>
		/// 普通奖励库
		/// </summary>
		public List<SmallGameEXBossrewardBean> bossreward;

		/// <summary>
		/// 特殊奖励库
		/// </summary>
		public List<SmallGameEXRandelementBean> randelement;
		public SmallGameEXBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of monster_num; nothing here checks that nummin is not above nummax.
	/// </summary>
	public class SmallGameEXMonster_numBean
	{
		public int nummin;
		public int nummax;
		public SmallGameEXMonster_numBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of reward; same fields as SmallGameEXBossrewardBean, with a double weight wght.
	/// </summary>
	public class SmallGameEXRewardBean
	{
		public int tid;		//物品id

		public int nummin;

		public double wght;
		public SmallGameEXRewardBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of bossreward; kept separate from SmallGameEXRewardBean though the fields
	/// match.
	/// </summary>
	public class SmallGameEXBossrewardBean
	{
		public int tid;		//物品id

		public int nummin;

		public double wght;
		public SmallGameEXBossrewardBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of randelement: an item id, a double chance and an int cap.
	/// </summary>
	public class SmallGameEXRandelementBean
	{
		public int eltid;		//物品id

		public double chance;

		public int max;
		public SmallGameEXRandelementBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// A single flat row in which each resource has its own int field instead of a list of id and
	/// count pairs.
	/// </summary>
	public class SmallGameEXsBean
	{
		public int id;		//要给填1

		public int silver;		//银币

		public int xsdan;		//洗髓丹

		public int zsdan;		//重塑丹

		public int jsdan;		//精炼丹

		public int sxstone1;		//一级晶石

		public int feather;		//仙羽

		public int pray;		//祈愿石

		public int soul;		//残魂

		public int jdstone;		//精镀灵石

		public int xlstone;		//洗练灵石
		public SmallGameEXsBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One chapter level with a drops number and a weighted reward list.
	/// </summary>
	public class SmallGameVSpBean
	{
		public int id;

		public int level;

		public string chapterName;

		public int drops;						//修改前奖励数量

		public List<SmallGameVSpRewardBean> reward;
		public SmallGameVSpBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Element type of SmallGameVSpBean.reward; wght is a double weight.
	/// </summary>
	public class SmallGameVSpRewardBean
	{
		public int itemid;

		public int num;

		public double wght;
		public SmallGameVSpRewardBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One star condition: its text, an int type and three int parameters X, Y and Z.
	/// </summary>
	public class Star_conditionsBean
	{
		public int id;		//从1开始

		public string condition;

		public int type;		//1.2.3.一种功能对应一个表达式

		public int X_para;		//X的参数

		public int Y_para;		//y的参数

		public int Z_para;		//z的参数
		public Star_conditionsBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// Holds both numb and id, two separate int fields.
	/// </summary>
	public class SundryBean
	{
		public int numb;		//编号

		public int id;

		public string name;

		public string explain;
		public SundryBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	/// <summary>
	/// One TD task row: an id, a reward list and an int trigger.
	/// </summary>
	public class TDTasksBean
	{
		public int id;

		public List<TDTasksRewardBean> reward;

		public int trigger;
		public TDTasksBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

	public class TDTasksRewardBean
	{
		/// <summary>
		/// Spelled itumid, not itemid; keep this spelling for any lookup by name.
		/// </summary>
		public int itumid;

		public int num;
		public TDTasksRewardBean() {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
	        __gen_delegate?.Invoke( this );
		}
	    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	}

}
