/*
 * Defines the client's message classes for ranking, arena, worship, formation, prayer and pushed
 * game state. Each one is either a request that writes its public fields to a NetWriterStream or a
 * response that fills its fields from a NetReaderStream. Callers assign request fields before
 * Write. A response's constructor allocates its lists and nested structs so Read can fill them in
 * place. Every Read and Write handles its fields in a fixed order with no tags, so that order must
 * match the peer's exactly. Repeated data travels as a count followed by that many elements.
 */
using System.Collections.Generic;
using com.fentavan.stream;
namespace game.proto
{
    /// <summary>
    /// 领取排名奖励返回
    /// </summary>
    public class DrawRankAwardResponse:com.fentavan.net.socket.BaseReadProtocol
    {
		public DrawRankAwardResponse()
		{
		}
		/// <summary>
		/// The body is empty and Read consumes nothing, so the arrival of this message type is the
		/// whole result.
		/// </summary>
		public override void Read(NetReaderStream netReader)
		{
		}
    }


    /// <summary>
    /// 获取竞技场双榜信息请求
    /// </summary>
    public class GetArenaTopInfoRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        /// <summary>
        /// 玩家昵称
        /// </summary>
        public string name;
        public GetArenaTopInfoRequest()
        {
        }
		/// <summary>
		/// The only body is the name string, so name must be assigned before this request is
		/// written.
		/// </summary>
		public override void Write(NetWriterStream netWriter)
		{
            netWriter.WriteString16(name);
		}
    }


    /// <summary>
    /// 获取竞技场双榜信息返回
    /// </summary>
    public class GetArenaTopInfoResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 竞技场双榜信息
        /// </summary>
        public ArenaTopInfoStruct info;
        public GetArenaTopInfoResponse()
        {
            // info is allocated here because Read calls info.Read directly; if info were set to
            // null before Read, that call would throw a NullReferenceException.
            info=new ArenaTopInfoStruct();
        }
		public override void Read(NetReaderStream netReader)
		{
            // The entire body is the nested struct, and its own Read decides how many bytes are
            // consumed.
            this.info.Read(netReader);
		}
    }


    /// <summary>
    /// 获取竞技场排行榜请求
    /// </summary>
    public class GetArenaTopListRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public GetArenaTopListRequest()
        {
        }
		/// <summary>
		/// An empty Write sends a request with no body, so the server acts on the message type
		/// alone.
		/// </summary>
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 获取竞技场排行榜返回
    /// </summary>
    public class GetArenaTopListResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 玩家竞技场排行榜信息
        /// </summary>
        public List<ArenaTopListStruct> list;
        public GetArenaTopListResponse()
        {
            // The list is created once per instance, and Read only appends to it. Entries from a
            // second Read on the same object would follow those of the first.
            list=new List<ArenaTopListStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // Reads a count, then that many ArenaTopListStruct records, appending each in wire
            // order. For example, a count of 3 leaves three entries, with the first one decoded at
            // index 0. A count of zero or below never enters the loop and leaves the list empty.
            var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){ArenaTopListStruct tmp=new ArenaTopListStruct();tmp.Read(netReader);list.Add(tmp);}
		}
    }


    /// <summary>
    /// 获取装备战力榜请求
    /// </summary>
    public class GetEquipGoldRankRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        /// <summary>
        /// 装备部位
        /// </summary>
        public int part;
        public GetEquipGoldRankRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
            // part is the whole body, sent as one WriteVaryNum value.
            netWriter.WriteVaryNum(part);
		}
    }


    /// <summary>
    /// 获取装备战力榜返回
    /// </summary>
    public class GetEquipGoldRankResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 装备战力排行列表（第一名开始）
        /// </summary>
        public List<GoldRankStruct> rankList;
        public GetEquipGoldRankResponse()
        {
            // rankList is allocated up front so Read can append to it. The list index follows the
            // wire order, with the first record read at index 0.
            rankList=new List<GoldRankStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // Same count-then-records layout as the arena list, here decoding GoldRankStruct
            // entries.
            var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){GoldRankStruct tmp=new GoldRankStruct();tmp.Read(netReader);rankList.Add(tmp);}
		}
    }


    /// <summary>
    /// 领取战力榜排名奖励请求
    /// </summary>
    public class GetGoldFightAwardRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public GetGoldFightAwardRequest()
        {
        }
		/// <summary>
		/// Like the other claim requests in this file, it carries no fields, so the server must
		/// identify what to grant without any client data.
		/// </summary>
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 领取战力榜排名奖励返回
    /// </summary>
    public class GetGoldFightAwardResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 本周排行类型的结束时间
        /// </summary>
        public long endTime;
        /// <summary>
        /// 第一名此类型排行数量
        /// </summary>
        public int firstAmount;
        /// <summary>
        /// 第二名此类型排行数量
        /// </summary>
        public int secondAmount;
        /// <summary>
        /// 第三名此类型排行数量
        /// </summary>
        public int thirdAmount;
        /// <summary>
        /// Decoded as a count-prefixed run of ItemStruct placed between thirdAmount and draw.
        /// </summary>
        public List<ItemStruct> awardList;
        /// <summary>
        /// 领取标记
        /// </summary>
        public int draw;
        public GetGoldFightAwardResponse()
        {
            // Only awardList needs allocation; the scalar fields are plain assignments in Read.
            awardList=new List<ItemStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // endTime is read with ReadInt64, while the counts and flags that follow use
            // ReadVaryInt. The two reads must not be swapped.
            this.endTime=netReader.ReadInt64();
            // The three amounts are read in rank order. Reordering these lines would shift each
            // value into a neighbouring field without any error.
            this.firstAmount=netReader.ReadVaryInt();
            this.secondAmount=netReader.ReadVaryInt();
            this.thirdAmount=netReader.ReadVaryInt();
            {var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){ItemStruct tmp=new ItemStruct();tmp.Read(netReader);awardList.Add(tmp);}}
            // draw is read only after every award item has been consumed, so a wrong item count
            // would give draw the wrong value.
            this.draw=netReader.ReadVaryInt();
		}
    }


    /// <summary>
    /// 领取战力榜第一名奖励请求
    /// </summary>
    public class GetHeroAwardRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public GetHeroAwardRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 领取战力榜第一名奖励返回
    /// </summary>
    public class GetHeroAwardResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 领取结果列表（第一名开始）
        /// </summary>
        public List<GoldAwardStruct> awardList;
        public GetHeroAwardResponse()
        {
            awardList=new List<GoldAwardStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // awardList is filled in wire order, which the doc comment gives as starting from
            // first place.
            var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){GoldAwardStruct tmp=new GoldAwardStruct();tmp.Read(netReader);awardList.Add(tmp);}
		}
    }


    /// <summary>
    /// 获取英雄战力榜请求
    /// </summary>
    public class GetHeroGoldRankRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        /// <summary>
        /// 英雄ID
        /// </summary>
        public int heroId;
        public GetHeroGoldRankRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
            // heroId is the entire request body.
            netWriter.WriteVaryNum(heroId);
		}
    }


    /// <summary>
    /// 获取英雄战力榜返回
    /// </summary>
    public class GetHeroGoldRankResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 战力排行本周结束时间
        /// </summary>
        public long endTime;
        /// <summary>
        /// 个人战力排名
        /// </summary>
        public int rank;
        /// <summary>
        /// 个人该英雄战力
        /// </summary>
        public int warPower;
        /// <summary>
        /// 个人头像
        /// </summary>
        public int[] head;
        /// <summary>
        /// 战力排行列表（第一名开始）
        /// </summary>
        public List<GoldRankStruct> rankList;
        public GetHeroGoldRankResponse()
        {
            // Only rankList is allocated here; head is created inside Read at the length the
            // stream specifies.
            rankList=new List<GoldRankStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // endTime comes first as a 64-bit read, followed by rank and warPower as
            // varying-length ints.
            this.endTime=netReader.ReadInt64();
            this.rank=netReader.ReadVaryInt();
            // After warPower come the head array and then the rank list, each with its own count.
            // head is allocated to exactly its count, so a count of 0 gives an empty array rather
            // than null.
            this.warPower=netReader.ReadVaryInt();
            {var len=netReader.ReadVaryInt();this.head=new int[len];for(int i=0;i<len;i++){this.head[i]=netReader.ReadVaryInt();}}
            {var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){GoldRankStruct tmp=new GoldRankStruct();tmp.Read(netReader);rankList.Add(tmp);}}
		}
    }


    /// <summary>
    /// 获取历史最高排名请求
    /// </summary>
    public class GetPastHighRankRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        /// <summary>
        /// 英雄ID
        /// </summary>
        public int heroId;
        public GetPastHighRankRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
            // Same single-field layout as GetHeroGoldRankRequest, but sent as a different message
            // type.
            netWriter.WriteVaryNum(heroId);
		}
    }


    /// <summary>
    /// 获取历史最高排名返回
    /// </summary>
    public class GetPastHighRankResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 历史最高排名（0~99为前100名 其他自定义  100为100以后）
        /// </summary>
        public int index;
        public GetPastHighRankResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // The whole body is this one number; the range rule is in the field's doc comment.
            this.index=netReader.ReadVaryInt();
		}
    }


    /// <summary>
    /// 获取排行榜装备信息请求
    /// </summary>
    public class GetRankEquipInfoRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        /// <summary>
        /// 标记Id
        /// </summary>
        public int equipId;
        /// <summary>
        /// 装备唯一Id
        /// </summary>
        public string id;
        /// <summary>
        /// 玩家Id
        /// </summary>
        public string playerId;
        public GetRankEquipInfoRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
            // The numeric id goes first, then the two strings in the order id and playerId. The
            // server reads them positionally.
            netWriter.WriteVaryNum(equipId);
            netWriter.WriteString16(id);
            netWriter.WriteString16(playerId);
		}
    }


    /// <summary>
    /// 获取排行榜装备信息返回
    /// </summary>
    public class GetRankEquipInfoResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 昵称
        /// </summary>
        public string name;
        /// <summary>
        /// 装备ID
        /// </summary>
        public int equipId;
        /// <summary>
        /// 品质
        /// </summary>
        public int quality;
        /// <summary>
        /// 装备等级
        /// </summary>
        public int equipLv;
        /// <summary>
        /// 装备星级
        /// </summary>
        public int equipStar;
        /// <summary>
        /// 星级等级
        /// </summary>
        public int equipStarLv;
        /// <summary>
        /// 战力
        /// </summary>
        public int warPower;
        /// <summary>
        /// 基础属性
        /// </summary>
        public List<EquipAttributeStruct> basicList;
        /// <summary>
        /// 固定出现属性列表
        /// </summary>
        public List<EquipAttributeStruct> fixedList;
        /// <summary>
        /// 出现的属性列表
        /// </summary>
        public List<EquipAttributeStruct> addList;
        public GetRankEquipInfoResponse()
        {
            // Three separate lists are allocated because Read fills each from its own
            // count-prefixed run.
            basicList=new List<EquipAttributeStruct>();
            fixedList=new List<EquipAttributeStruct>();
            addList=new List<EquipAttributeStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // name is read as a string before the six numeric fields. Each numeric field is one
            // ReadVaryInt in declaration order.
            this.name=netReader.ReadString16();
            this.equipId=netReader.ReadVaryInt();
            this.quality=netReader.ReadVaryInt();
            this.equipLv=netReader.ReadVaryInt();
            this.equipStar=netReader.ReadVaryInt();
            this.equipStarLv=netReader.ReadVaryInt();
            // After warPower come three EquipAttributeStruct runs, read in the order basic, fixed,
            // add. For example, counts 2, 0, 1 fill basicList with two entries, leave fixedList
            // empty and give addList one.
            this.warPower=netReader.ReadVaryInt();
            {var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){EquipAttributeStruct tmp=new EquipAttributeStruct();tmp.Read(netReader);basicList.Add(tmp);}}
            {var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){EquipAttributeStruct tmp=new EquipAttributeStruct();tmp.Read(netReader);fixedList.Add(tmp);}}
            {var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){EquipAttributeStruct tmp=new EquipAttributeStruct();tmp.Read(netReader);addList.Add(tmp);}}
		}
    }


    /// <summary>
    /// 获取排行榜英雄信息请求
    /// </summary>
    public class GetRankHeroInfoRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        /// <summary>
        /// 标识Id
        /// </summary>
        public int heroId;
        /// <summary>
        /// 英雄唯一Id
        /// </summary>
        public string id;
        /// <summary>
        /// 玩家Id
        /// </summary>
        public string playerId;
        public GetRankHeroInfoRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
            // Mirrors GetRankEquipInfoRequest: one number, then the unique id string and playerId
            // string.
            netWriter.WriteVaryNum(heroId);
            netWriter.WriteString16(id);
            netWriter.WriteString16(playerId);
		}
    }


    /// <summary>
    /// 获取排行榜英雄信息返回
    /// </summary>
    public class GetRankHeroInfoResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 昵称
        /// </summary>
        public string name;
        /// <summary>
        /// 英雄ID
        /// </summary>
        public int heroId;
        /// <summary>
        /// 战力
        /// </summary>
        public int warPower;
        /// <summary>
        /// 资质
        /// </summary>
        public int aptitude;
        /// <summary>
        /// 英雄等级
        /// </summary>
        public int heroLv;
        /// <summary>
        /// 觉醒等级
        /// </summary>
        public int awakenLv;
        /// <summary>
        /// 转生等级
        /// </summary>
        public int rebirthLv;
        /// <summary>
        /// 洗精练髓等级
        /// </summary>
        public int washLv;
        /// <summary>
        /// 力量
        /// </summary>
        public int power;
        /// <summary>
        /// 灵力
        /// </summary>
        public int spirit;
        /// <summary>
        /// 体魄
        /// </summary>
        public int physique;
        public GetRankHeroInfoResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // One string is followed by ten ReadVaryInt fields in declaration order. No lists are
            // involved, so the constructor allocates nothing.
            this.name=netReader.ReadString16();
            this.heroId=netReader.ReadVaryInt();
            this.warPower=netReader.ReadVaryInt();
            this.aptitude=netReader.ReadVaryInt();
            this.heroLv=netReader.ReadVaryInt();
            this.awakenLv=netReader.ReadVaryInt();
            this.rebirthLv=netReader.ReadVaryInt();
            this.washLv=netReader.ReadVaryInt();
            this.power=netReader.ReadVaryInt();
            this.spirit=netReader.ReadVaryInt();
            // physique is the last field read; any bytes after it belong to no field of this
            // message.
            this.physique=netReader.ReadVaryInt();
		}
    }


    /// <summary>
    /// 设置排行头像请求
    /// </summary>
    public class UpdateRankHeadRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        /// <summary>
        /// 头像ID
        /// </summary>
        public int[] head;
        public UpdateRankHeadRequest()
        {
        }
		/// <summary>
		/// head must be non-null, because head.Length is read first and a null array throws.
		/// </summary>
		public override void Write(NetWriterStream netWriter)
		{
            {var len=head.Length;netWriter.WriteVaryNum(len);
            // The array is written as its length and then each element. For example, head {3, 7}
            // writes 2, 3, 7, and an empty array writes only 0.
            for(int i=0;i<len;i++){
            // Elements are written in array order, so the server receives them in the same order
            // they were set.
            netWriter.WriteVaryNum(head[i]);
            }
            }
		}
    }


    /// <summary>
    /// 设置排行头像返回
    /// </summary>
    public class UpdateRankHeadResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 头像ID
        /// </summary>
        public int[] head;
        public UpdateRankHeadResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            {var len=netReader.ReadVaryInt();this.head=new int[len];for(int i=0;i<len;i++){this.head[i]=netReader.ReadVaryInt();}}
		}
    }


    /// <summary>
    /// 支持请求
    /// </summary>
    public class WorshipActionRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        /// <summary>
        /// 支持行为
        /// </summary>
        public int action;
        public WorshipActionRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
            // action is the whole body.
            netWriter.WriteVaryNum(action);
		}
    }


    /// <summary>
    /// 支持返回
    /// </summary>
    public class WorshipActionResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        public int awardId;
        /// <summary>
        /// 奖励数量
        /// </summary>
        public int award;
        /// <summary>
        /// freeNum, advancedNum and todaySum also appear in WorshipThearchyResponse, in the same
        /// relative order.
        /// </summary>
        public int freeNum;
        public int advancedNum;
        public int todaySum;
        public WorshipActionResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // Five ReadVaryInt values are read in declaration order.
            this.awardId=netReader.ReadVaryInt();
            this.award=netReader.ReadVaryInt();
            this.freeNum=netReader.ReadVaryInt();
            this.advancedNum=netReader.ReadVaryInt();
            this.todaySum=netReader.ReadVaryInt();
		}
    }


    /// <summary>
    /// 领取奖励请求
    /// </summary>
    public class WorshipRewardRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public WorshipRewardRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 领取奖励返回
    /// </summary>
    public class WorshipRewardResponse:com.fentavan.net.socket.BaseReadProtocol
    {
		public WorshipRewardResponse()
		{
		}
		/// <summary>
		/// Empty body, like DrawRankAwardResponse.
		/// </summary>
		public override void Read(NetReaderStream netReader)
		{
		}
    }


    /// <summary>
    /// 拉取天书供奉请求
    /// </summary>
    public class WorshipThearchyRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public WorshipThearchyRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 拉取天书供奉返回
    /// </summary>
    public class WorshipThearchyResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 是否有奖励领取
        /// </summary>
        public int isWorship;
        public int freeNum;
        public int advancedNum;
        public int todaySum;
        /// <summary>
        /// 今日预估收入上限
        /// </summary>
        public int income;
        /// <summary>
        /// 已领取收入
        /// </summary>
        public int takeIncome;
        public WorshipThearchyResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // Six ReadVaryInt values in declaration order; isWorship comes before the three
            // counters shared with WorshipActionResponse.
            this.isWorship=netReader.ReadVaryInt();
            this.freeNum=netReader.ReadVaryInt();
            this.advancedNum=netReader.ReadVaryInt();
            this.todaySum=netReader.ReadVaryInt();
            this.income=netReader.ReadVaryInt();
            // takeIncome is read last, after income, so the pair arrives as upper bound followed
            // by amount already taken.
            this.takeIncome=netReader.ReadVaryInt();
		}
    }


    /// <summary>
    /// 昨日排行请求
    /// </summary>
    public class YesterdayRankRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public YesterdayRankRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 昨日排行返回
    /// </summary>
    public class YesterdayRankResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 昨日收入银两
        /// </summary>
        public int income;
        /// <summary>
        /// Decoded after income as a count-prefixed run of GoldRankStruct.
        /// </summary>
        public List<GoldRankStruct> rankList;
        public YesterdayRankResponse()
        {
            rankList=new List<GoldRankStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // income must be consumed before the list count, otherwise the count would be taken
            // from the income bytes.
            this.income=netReader.ReadVaryInt();
            {var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){GoldRankStruct tmp=new GoldRankStruct();tmp.Read(netReader);rankList.Add(tmp);}}
		}
    }


    /// <summary>
    /// 阵法列表请求
    /// </summary>
    public class FormationListRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public FormationListRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 阵法列表返回
    /// </summary>
    public class FormationListResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 阵法列表
        /// </summary>
        public List<FormationInfoStruct> list;
        public FormationListResponse()
        {
            list=new List<FormationInfoStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // Each FormationInfoStruct reads its own fields, and records are appended in wire
            // order.
            var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){FormationInfoStruct tmp=new FormationInfoStruct();tmp.Read(netReader);list.Add(tmp);}
		}
    }


    /// <summary>
    /// 阵法升级请求
    /// </summary>
    public class FormationUpdateRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        /// <summary>
        /// 阵法Id
        /// </summary>
        public int formationId;
        /// <summary>
        /// 使用数量升级
        /// </summary>
        public int num;
        /// <summary>
        /// 道具Id
        /// </summary>
        public int itemId;
        public FormationUpdateRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
            // Three numbers in the order formationId, num, itemId; FormationUpdateResponse reads
            // back the same three in the same order.
            netWriter.WriteVaryNum(formationId);
            netWriter.WriteVaryNum(num);
            netWriter.WriteVaryNum(itemId);
		}
    }


    /// <summary>
    /// 阵法升级返回
    /// </summary>
    public class FormationUpdateResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 阵法Id
        /// </summary>
        public int formationId;
        /// <summary>
        /// 使用数量升级
        /// </summary>
        public int num;
        /// <summary>
        /// 道具Id
        /// </summary>
        public int itemId;
        /// <summary>
        /// 阵法信息
        /// </summary>
        public FormationInfoStruct formationStruct;
        public FormationUpdateResponse()
        {
            // formationStruct is allocated here because Read fills it in place after the three
            // echoed numbers.
            formationStruct=new FormationInfoStruct();
        }
		public override void Read(NetReaderStream netReader)
		{
            this.formationId=netReader.ReadVaryInt();
            this.num=netReader.ReadVaryInt();
            this.itemId=netReader.ReadVaryInt();
            // The nested struct follows the echoed request fields, so the caller gets the updated
            // formation in the same message.
            this.formationStruct.Read(netReader);
		}
    }


    /// <summary>
    /// 获取站位信息请求
    /// </summary>
    public class GetPositionInfoRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public GetPositionInfoRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 获取站位信息返回
    /// </summary>
    public class GetPositionInfoResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 站位列表
        /// </summary>
        public List<PositionStruct> list;
        public GetPositionInfoResponse()
        {
            list=new List<PositionStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // Same count-then-records layout, with PositionStruct entries.
            var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){PositionStruct tmp=new PositionStruct();tmp.Read(netReader);list.Add(tmp);}
		}
    }


    /// <summary>
    /// 更改站位信息请求
    /// </summary>
    public class UpdatePositionRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public string uid;
        public int positionId;
        public string[] heroUpUidList;
        public UpdatePositionRequest()
        {
        }
		/// <summary>
		/// uid, then positionId, then the uid list. heroUpUidList must be non-null because its
		/// Length is read first.
		/// </summary>
		public override void Write(NetWriterStream netWriter)
		{
            netWriter.WriteString16(uid);
            netWriter.WriteVaryNum(positionId);
            {var len=heroUpUidList.Length;netWriter.WriteVaryNum(len);
            for(int i=0;i<len;i++){
            netWriter.WriteString16(heroUpUidList[i]);
            }
            }
		}
    }


    /// <summary>
    /// 更改站位信息返回
    /// </summary>
    public class UpdatePositionResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        public string uid;
        public int positionId;
        public string[] heroUpUidList;
        /// <summary>
        /// hangUpStartTime has no counterpart in the request and is read after the uid list.
        /// </summary>
        public long hangUpStartTime;
        public UpdatePositionResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            this.uid=netReader.ReadString16();
            this.positionId=netReader.ReadVaryInt();
            {var len=netReader.ReadVaryInt();this.heroUpUidList=new string[len];for(int i=0;i<len;i++){this.heroUpUidList[i]=netReader.ReadString16();}}
            // The final field is a 64-bit read; it comes only after every list string has been
            // consumed.
            this.hangUpStartTime=netReader.ReadInt64();
		}
    }


    /// <summary>
    /// 领取积分宝箱请求
    /// </summary>
    public class DrawIntegralBoxRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        /// <summary>
        /// 积分
        /// </summary>
        public int integral;
        public DrawIntegralBoxRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
            // integral is the only request field.
            netWriter.WriteVaryNum(integral);
		}
    }


    /// <summary>
    /// 领取积分宝箱返回
    /// </summary>
    public class DrawIntegralBoxResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 神界祈福值
        /// </summary>
        public int prayValue;
        /// <summary>
        /// 可领取的积分领取状态列表
        /// </summary>
        public List<PrayIntegralStruct> draws;
        public DrawIntegralBoxResponse()
        {
            // draws is allocated once; Read appends the entries after prayValue.
            draws=new List<PrayIntegralStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // prayValue is read before the count of draw states, matching GetPrayInfoResponse,
            // which carries extra counters between them.
            this.prayValue=netReader.ReadVaryInt();
            {var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){PrayIntegralStruct tmp=new PrayIntegralStruct();tmp.Read(netReader);draws.Add(tmp);}}
		}
    }


    /// <summary>
    /// 祈福抽取请求
    /// </summary>
    public class DrawPrayRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        /// <summary>
        /// 类型 0免费 1神界令 2祈福币
        /// </summary>
        public int type;
        public DrawPrayRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
            // type is the only request field; the doc comment lists its values.
            netWriter.WriteVaryNum(type);
		}
    }


    /// <summary>
    /// 祈福抽取返回
    /// </summary>
    public class DrawPrayResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 神界祈福值
        /// </summary>
        public int prayValue;
        /// <summary>
        /// 获得的道具
        /// </summary>
        public List<PrayDrawStruct> items;
        public DrawPrayResponse()
        {
            items=new List<PrayDrawStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // prayValue comes first, then a count-prefixed run of PrayDrawStruct items in wire
            // order.
            this.prayValue=netReader.ReadVaryInt();
            {var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){PrayDrawStruct tmp=new PrayDrawStruct();tmp.Read(netReader);items.Add(tmp);}}
		}
    }


    /// <summary>
    /// 获取祈福信息请求
    /// </summary>
    public class GetPrayInfoRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public GetPrayInfoRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 获取祈福信息返回
    /// </summary>
    public class GetPrayInfoResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 神界祈福值
        /// </summary>
        public int prayValue;
        /// <summary>
        /// 抽取一次次数
        /// </summary>
        public int oneCount;
        /// <summary>
        /// 抽取十次次数
        /// </summary>
        public int tenCount;
        /// <summary>
        /// 可领取的积分领取状态列表
        /// </summary>
        public List<PrayIntegralStruct> draws;
        public GetPrayInfoResponse()
        {
            draws=new List<PrayIntegralStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // prayValue, oneCount and tenCount are read in that order before the list count.
            this.prayValue=netReader.ReadVaryInt();
            this.oneCount=netReader.ReadVaryInt();
            this.tenCount=netReader.ReadVaryInt();
            {var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){PrayIntegralStruct tmp=new PrayIntegralStruct();tmp.Read(netReader);draws.Add(tmp);}}
		}
    }


    /// <summary>
    /// 新手引导抽取请求
    /// </summary>
    public class GuideDrawPrayRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public GuideDrawPrayRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 新手引导抽取返回
    /// </summary>
    public class GuideDrawPrayResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 神界祈福值
        /// </summary>
        public int prayValue;
        /// <summary>
        /// heroId is read between prayValue and the bagId string.
        /// </summary>
        public int heroId;
        /// <summary>
        /// 背包唯一ID
        /// </summary>
        public string bagId;
        public GuideDrawPrayResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            this.prayValue=netReader.ReadVaryInt();
            this.heroId=netReader.ReadVaryInt();
            // bagId is read as a string, the only non-numeric field here.
            this.bagId=netReader.ReadString16();
		}
    }


    /// <summary>
    /// 推送：活动信息
    /// </summary>
    public class PushActivityRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushActivityRequest()
        {
        }
		/// <summary>
		/// Like the other Push request classes below, Write sends nothing; each exists alongside
		/// its response class for the same message.
		/// </summary>
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 推送：活动信息
    /// </summary>
    public class PushActivityResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 活动ID
        /// </summary>
        public int id;
        /// <summary>
        /// 活动状态
        /// </summary>
        public int status;
        /// <summary>
        /// 活动图标信息
        /// </summary>
        public ActivityInIconStruct activity;
        public PushActivityResponse()
        {
            // activity is allocated so Read can fill it after id and status.
            activity=new ActivityInIconStruct();
        }
		public override void Read(NetReaderStream netReader)
		{
            this.id=netReader.ReadVaryInt();
            this.status=netReader.ReadVaryInt();
            // The nested struct is read last, after the two numbers.
            this.activity.Read(netReader);
		}
    }


    /// <summary>
    /// 推送竞技场 大咖列表
    /// </summary>
    public class PushArenaTopPlayerRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushArenaTopPlayerRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 推送竞技场 大咖列表
    /// </summary>
    public class PushArenaTopPlayerResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 玩家Id列表
        /// </summary>
        public List<string> playerIdList;
        public PushArenaTopPlayerResponse()
        {
            playerIdList=new List<string>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // Strings are read directly with ReadString16 and appended, with no wrapper struct; a
            // count of 0 leaves the list empty.
            var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){string tmp=netReader.ReadString16();playerIdList.Add(tmp);}
		}
    }


    /// <summary>
    /// 推送世界Boss时间
    /// </summary>
    public class PushBossTimeRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushBossTimeRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 推送世界Boss时间
    /// </summary>
    public class PushBossTimeResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        public int mapId;
        /// <summary>
        /// boss死亡时间
        /// </summary>
        public long bossTime;
        public PushBossTimeResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // mapId comes first as a varying-length int, then bossTime as a 64-bit read.
            this.mapId=netReader.ReadVaryInt();
            this.bossTime=netReader.ReadInt64();
		}
    }


    /// <summary>
    /// 推送聊天消息
    /// </summary>
    public class PushChatMessageRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushChatMessageRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 推送聊天消息
    /// </summary>
    public class PushChatMessageResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        public int type;
        /// <summary>
        /// 消息小类型
        /// </summary>
        public int miniType;
        /// <summary>
        /// message is read as a string between miniType and name.
        /// </summary>
        public string message;
        /// <summary>
        /// 昵称
        /// </summary>
        public string name;
        /// <summary>
        /// 玩家Id
        /// </summary>
        public string playerId;
        /// <summary>
        /// 头像Url
        /// </summary>
        public string headUrl;
        /// <summary>
        /// 创建日期
        /// </summary>
        public long time;
        public PushChatMessageResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // Two numbers, then four strings in the order message, name, playerId, headUrl, then
            // time as a 64-bit read.
            this.type=netReader.ReadVaryInt();
            this.miniType=netReader.ReadVaryInt();
            this.message=netReader.ReadString16();
            this.name=netReader.ReadString16();
            this.playerId=netReader.ReadString16();
            this.headUrl=netReader.ReadString16();
            this.time=netReader.ReadInt64();
		}
    }


    /// <summary>
    /// 推送恭喜谁谁谁获得了。。。消息
    /// </summary>
    public class PushCongratulationRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushCongratulationRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 推送恭喜谁谁谁获得了。。。消息
    /// </summary>
    public class PushCongratulationResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 玩家聊天信息列表
        /// </summary>
        public List<CongratulationStruct> list;
        public PushCongratulationResponse()
        {
            list=new List<CongratulationStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // Entries are decoded as CongratulationStruct and appended in wire order.
            var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){CongratulationStruct tmp=new CongratulationStruct();tmp.Read(netReader);list.Add(tmp);}
		}
    }


    /// <summary>
    /// 推送装备背包信息请求
    /// </summary>
    public class PushEquipBagInfoRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushEquipBagInfoRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 推送装备背包信息返回
    /// </summary>
    public class PushEquipBagInfoResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 装备背包列表
        /// </summary>
        public List<EquipBagStruct> bagStructList;
        public PushEquipBagInfoResponse()
        {
            bagStructList=new List<EquipBagStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // Each EquipBagStruct reads its own fields; the count gives how many whole bag entries
            // follow.
            var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){EquipBagStruct tmp=new EquipBagStruct();tmp.Read(netReader);bagStructList.Add(tmp);}
		}
    }


    /// <summary>
    /// 装备背包变化推送请求
    /// </summary>
    public class PushEquipInfoRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushEquipInfoRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 装备背包变化推送返回
    /// </summary>
    public class PushEquipInfoResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 装备背包信息
        /// </summary>
        public EquipBagStruct bagStruct;
        public PushEquipInfoResponse()
        {
            bagStruct=new EquipBagStruct();
        }
		public override void Read(NetReaderStream netReader)
		{
            // The entire body is one EquipBagStruct, read into the instance allocated by the
            // constructor.
            this.bagStruct.Read(netReader);
		}
    }


    /// <summary>
    /// 装备背包丢失推送请求
    /// </summary>
    public class PushEquipLoseRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushEquipLoseRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 装备背包丢失推送返回
    /// </summary>
    public class PushEquipLoseResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 背包Id
        /// </summary>
        public string bagId;
        public PushEquipLoseResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // bagId is the only field, read as a string.
            this.bagId=netReader.ReadString16();
		}
    }


    /// <summary>
    /// 推送：0点消息请求
    /// </summary>
    public class PushEveryDayZeroRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushEveryDayZeroRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 推送：0点消息返回
    /// </summary>
    public class PushEveryDayZeroResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 布谷次数
        /// </summary>
        public int cuckoo;
        public PushEveryDayZeroResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // cuckoo is the only field.
            this.cuckoo=netReader.ReadVaryInt();
		}
    }


    /// <summary>
    /// 推送远征神器信息请求
    /// </summary>
    public class PushExpeditionArtifactRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushExpeditionArtifactRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 推送远征神器信息返回
    /// </summary>
    public class PushExpeditionArtifactResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 神器Id
        /// </summary>
        public int index;
        /// <summary>
        /// 属性表Id
        /// </summary>
        public int tableId;
        /// <summary>
        /// 属性值
        /// </summary>
        public int attrValue;
        /// <summary>
        /// 效果值
        /// </summary>
        public int effectValue;
        public PushExpeditionArtifactResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // Four ReadVaryInt values in declaration order, from index through effectValue.
            this.index=netReader.ReadVaryInt();
            this.tableId=netReader.ReadVaryInt();
            this.attrValue=netReader.ReadVaryInt();
            this.effectValue=netReader.ReadVaryInt();
		}
    }


    /// <summary>
    /// 推送远征三属性信息请求
    /// </summary>
    public class PushExpeditionAttrRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushExpeditionAttrRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 推送远征三属性信息返回
    /// </summary>
    public class PushExpeditionAttrResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 神器属性列表
        /// </summary>
        public int[] attributes;
        public PushExpeditionAttrResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            {var len=netReader.ReadVaryInt();this.attributes=new int[len];for(int i=0;i<len;i++){this.attributes[i]=netReader.ReadVaryInt();}}
		}
    }


    /// <summary>
    /// 推送远征神器装备装载信息请求
    /// </summary>
    public class PushExpeditionExportRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushExpeditionExportRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 推送远征神器装备装载信息返回
    /// </summary>
    public class PushExpeditionExportResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 神器序号Id
        /// </summary>
        public int index;
        public PushExpeditionExportResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // index is the entire body.
            this.index=netReader.ReadVaryInt();
		}
    }


    /// <summary>
    /// 获取远征礼包积分请求
    /// </summary>
    public class PushExpeditionGiftBagRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushExpeditionGiftBagRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 获取远征礼包积分返回
    /// </summary>
    public class PushExpeditionGiftBagResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 积分
        /// </summary>
        public int integral;
        public PushExpeditionGiftBagResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // integral is the only field, the same layout as PushExpeditionIntegralResponse.
            this.integral=netReader.ReadVaryInt();
		}
    }


    /// <summary>
    /// 获取远征守护者战力加成请求
    /// </summary>
    public class PushExpeditionHarmRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushExpeditionHarmRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 获取远征守护者战力加成返回
    /// </summary>
    public class PushExpeditionHarmResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 神器序号Id列表
        /// </summary>
        public List<int> indexList;
        /// <summary>
        /// 神器降伤比率
        /// </summary>
        public int harmRate;
        public PushExpeditionHarmResponse()
        {
            // indexList is allocated so Read can append the ints; harmRate is a plain assignment.
            indexList=new List<int>();
        }
		public override void Read(NetReaderStream netReader)
		{
            {var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){int tmp=netReader.ReadVaryInt();indexList.Add(tmp);}}
            this.harmRate=netReader.ReadVaryInt();
		}
    }


    /// <summary>
    /// 获取远征守护者气血请求
    /// </summary>
    public class PushExpeditionHeroBloodRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushExpeditionHeroBloodRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 获取远征守护者气血返回
    /// </summary>
    public class PushExpeditionHeroBloodResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 英雄守护气血列表
        /// </summary>
        public List<ExpeditionHeroBloodStruct> heroList;
        public PushExpeditionHeroBloodResponse()
        {
            heroList=new List<ExpeditionHeroBloodStruct>();
        }
		public override void Read(NetReaderStream netReader)
		{
            // Each ExpeditionHeroBloodStruct is appended in the order received.
            var len=netReader.ReadVaryInt();for(int i=0;i<len;i++){ExpeditionHeroBloodStruct tmp=new ExpeditionHeroBloodStruct();tmp.Read(netReader);heroList.Add(tmp);}
		}
    }


    /// <summary>
    /// 获取远征积分请求
    /// </summary>
    public class PushExpeditionIntegralRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushExpeditionIntegralRequest()
        {
        }
		public override void Write(NetWriterStream netWriter)
		{
		}
    }


    /// <summary>
    /// 获取远征积分返回
    /// </summary>
    public class PushExpeditionIntegralResponse:com.fentavan.net.socket.BaseReadProtocol
    {
        /// <summary>
        /// 积分
        /// </summary>
        public int integral;
        public PushExpeditionIntegralResponse()
        {
        }
		public override void Read(NetReaderStream netReader)
		{
            // The body is a single number.
            this.integral=netReader.ReadVaryInt();
		}
    }


    /// <summary>
    /// 维护远征道具请求
    /// </summary>
    public class PushExpeditionItemsRequest:com.fentavan.net.socket.BaseWriteProtocol
    {
        public PushExpeditionItemsRequest()
        {
        }
		/// <summary>
		/// Write sends nothing; the request carries no fields.
		/// </summary>
		public override void Write(NetWriterStream netWriter)
		{
		}
    }
}
