/*
 * Holds the client-side message pairs for server pushes. Each Push…Request derives from
 * BaseWriteProtocol and writes an empty body, and each matching Response derives from
 * BaseReadProtocol and decodes its fields from a NetReaderStream in a fixed order. Scalars come
 * from ReadVaryInt, ReadInt64 or ReadString16. A collection is a ReadVaryInt count followed by
 * that many elements, and nested structs decode themselves by calling their own Read on the same
 * stream. All reads share one stream position, so the order of statements in each Read is the wire
 * layout: moving, adding or dropping a read misaligns every field after it. GetFreeRewardRequest
 * is the one request that writes a value.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto {
    /// <summary>
    /// 		<请求探险根据curAdvanture.index> 
    /// 			
    /// 	</请求探险根据curAdvanture.index>
    /// 推送宝箱今日掉落物品
    /// </summary>
    public class PushExpeditionItemsResponse : BaseReadProtocol {
        /// (<summary> 
		///	今日掉落物品 			</summary>)
        public List<ExpeditionItemStruct> items;
        /// (<summary> 
		///	总共获取的物品			</summary>)
        public List<ExpeditionItemStruct> totalItems;

        /**
         * 推送宝箱今日掉落物品
         */
        public PushExpeditionItemsResponse() {
			// items and totalItems start as empty lists rather than null. Read can then call Add
			// directly, and callers can iterate safely even when the server sends a count of zero
			// for either list.
			items = new List<ExpeditionItemStruct>();
			// Read only appends and never clears. Decoding a second message into the same instance
			// would leave the first message's entries in front of the new ones, in both lists.
			totalItems = new List<ExpeditionItemStruct>();
        }

        /// <summary>
        /// Decodes two length-prefixed lists back to back. For example, a stream holding count 2,
        /// item A, item B, count 0 yields items [A, B] and an empty totalItems. The second count is
        /// read only after both item bodies, so each ExpeditionItemStruct.Read must consume exactly
        /// its own bytes or the totals count is taken from the wrong position.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
			{
				// The inner braces give each list block its own scope, so length and _item can be
				// declared again in the next block without a name clash.
				int length = netReader.ReadVaryInt();
				// A count of zero skips the loop and leaves items empty. A negative count also
				// skips it, because the condition i < length is false from the start.
				for (int i = 0; i < length; i++) {
					// A fresh struct is created for every element. Reusing one instance would add
					// the same reference several times, and every entry would then show the last
					// element's data.
					ExpeditionItemStruct _item = new ExpeditionItemStruct();
					_item.Read(netReader);
					this.items.Add(_item);
				}
			}
			{
				// The totals list follows the daily list on the stream. Swapping these two blocks
				// would silently give each list the other's contents, because both use the same
				// element type and encoding.
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					ExpeditionItemStruct _item = new ExpeditionItemStruct();
					_item.Read(netReader);
					this.totalItems.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 请求探险npc血量变化
    /// 推送探险npc血量变化
    /// </summary>
    public class PushExpeditionNpcBloodRequest : BaseWriteProtocol {

        /// <summary>
        /// The constructor sets nothing, because this request has no fields to fill before sending.
        /// </summary>
        public PushExpeditionNpcBloodRequest() {
        }
        
        /// <summary>
        /// Nothing is written to netWriter, so the serialized body of this request is empty. The
        /// same holds for the other Push…Request classes in this file.
        /// </summary>
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求探险npc血量变化> 
    /// 		5秒推送一次，CD5秒			
    /// 	</请求探险npc血量变化>
    /// 推送探险npc血量变化
    /// </summary>
    public class PushExpeditionNpcBloodResponse : BaseReadProtocol {
        /// (<summary> 
		///	下表			</summary>)
        public int index;
        /// (<summary> 
		///	探险npc血量变化列表 			</summary>)
        public List<ExpeditionNpcBloodStruct> npcBloodList;

        /**
         * 推送探险npc血量变化
         */
        public PushExpeditionNpcBloodResponse() {
			// Only the list needs construction. index is a value type that stays 0 until Read
			// assigns it.
			npcBloodList = new List<ExpeditionNpcBloodStruct>();
        }

        /// <summary>
        /// index is read before the list count. For example, a stream holding index 4, count 1,
        /// record R gives index 4 and npcBloodList [R]. Reading the count first would treat the
        /// index value as the list length.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            index = netReader.ReadVaryInt();
			{
				// This count covers only the ExpeditionNpcBloodStruct records that follow. Each
				// record's own Read decides how many bytes it takes.
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					ExpeditionNpcBloodStruct _item = new ExpeditionNpcBloodStruct();
					_item.Read(netReader);
					// Entries are appended in wire order, so position 0 in npcBloodList is the
					// first record the server sent.
					this.npcBloodList.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 请求探险秒杀挂机结束弹窗时间
    /// 推送探险秒杀挂机结束弹窗时间
    /// </summary>
    public class PushExpeditionSecKillRequest : BaseWriteProtocol {

        public PushExpeditionSecKillRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求探险秒杀挂机结束弹窗时间> 
    /// 			
    /// 	</请求探险秒杀挂机结束弹窗时间>
    /// 推送探险秒杀挂机结束弹窗时间
    /// </summary>
    public class PushExpeditionSecKillResponse : BaseReadProtocol {
        /// (<summary> 
		///	下一个点			</summary>)
        public int index;
        /// (<summary> 
		///	下一个点id			</summary>)
        public int indexId;

        /**
         * 推送探险秒杀挂机结束弹窗时间
         */
        public PushExpeditionSecKillResponse() {
        }

        /// <summary>
        /// Both values share the same varint encoding. index is the first number on the stream and
        /// indexId the second, and exchanging these two lines would swap them without any error.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            index = netReader.ReadVaryInt();
            indexId = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 请求探险商店
    /// 推送探险商店
    /// </summary>
    public class PushExpeditionShopRequest : BaseWriteProtocol {

        public PushExpeditionShopRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求探险商店> 
    /// 			
    /// 	</请求探险商店>
    /// 推送探险商店
    /// </summary>
    public class PushExpeditionShopResponse : BaseReadProtocol {
        /// (<summary> 
		///	index下标 			</summary>)
        public int index;
        /// (<summary> 
		///	探险中店铺			</summary>)
        public List<ExpeditionShopStruct> shops;

        /**
         * 推送探险商店
         */
        public PushExpeditionShopResponse() {
			// shops is created here so Read can append. As in the other list-based responses,
			// reusing an instance accumulates shops from earlier messages.
			shops = new List<ExpeditionShopStruct>();
        }

        /// <summary>
        /// The layout is index first, then a count and that many ExpeditionShopStruct records. For
        /// example, index 7, count 2, S1, S2 yields index 7 and shops [S1, S2].
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            index = netReader.ReadVaryInt();
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					// Each shop gets its own struct instance, so later edits to one entry do not
					// affect another.
					ExpeditionShopStruct _item = new ExpeditionShopStruct();
					_item.Read(netReader);
					this.shops.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 请求翻土
    /// 推送翻土
    /// </summary>
    public class PushExpeditionTurnSoilRequest : BaseWriteProtocol {

        public PushExpeditionTurnSoilRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求翻土> 
    /// 	 explorerData.curAdvanture.index + 7的地方 			
    /// 	</请求翻土>
    /// 推送翻土
    /// </summary>
    public class PushExpeditionTurnSoilResponse : BaseReadProtocol {
        /// (<summary> 
		///	下表列表 			</summary>)
        public int[] indexList;

        /**
         * 推送翻土
         */
        public PushExpeditionTurnSoilResponse() {
        }

        /// <summary>
        /// indexList is reallocated on every Read. A count of 3 followed by 5, 9, 12 gives [5, 9,
        /// 12] and replaces any earlier array. Before the first Read the field is null, because the
        /// constructor does not create it.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
			{
				int length = netReader.ReadVaryInt();
				// The array is sized from the wire count. A count of 0 gives an empty array, while
				// a negative count makes the allocation throw an OverflowException instead of
				// silently producing nothing as the list loops do.
				this.indexList = new int[length];
				for (int i = 0; i < length; i++) {
					// Elements are plain varints rather than structs, so each index costs exactly
					// one ReadVaryInt call.
					this.indexList[i] = netReader.ReadVaryInt();
				}
			}
        }
    }

    /// <summary>
    /// 请求获取羁绊英雄战力
    /// 推送获取羁绊英雄战力
    /// </summary>
    public class PushFetterAttributeRequest : BaseWriteProtocol {

        public PushFetterAttributeRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求获取羁绊英雄战力> 
    /// 			
    /// 	</请求获取羁绊英雄战力>
    /// 推送获取羁绊英雄战力
    /// </summary>
    public class PushFetterAttributeResponse : BaseReadProtocol {
        /// (<summary> 
		///	羁绊id列表 			</summary>)
        public List<int> fetterIds;
        /// (<summary> 
		///	羁绊给英雄加的战力属性列表 			</summary>)
        public List<HeroAttributeStruct> attrList;

        /**
         * 推送获取羁绊英雄战力
         */
        public PushFetterAttributeResponse() {
			// fetterIds holds plain integers, while attrList below holds structured records. Both
			// start empty for Read to append to.
			fetterIds = new List<int>();
			attrList = new List<HeroAttributeStruct>();
        }

        /// <summary>
        /// Reads two independent lists, raw fetter ids first and then HeroAttributeStruct records.
        /// Each list takes its own count, so their lengths can differ. Code that pairs fetterIds[i]
        /// with attrList[i] must check both bounds.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					// The ids are read straight from the stream with no wrapper struct, one varint
					// each.
					int _item = netReader.ReadVaryInt();
					this.fetterIds.Add(_item);
				}
			}
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					// Attribute records are decoded by HeroAttributeStruct itself, so their byte
					// size is set by that struct's Read.
					HeroAttributeStruct _item = new HeroAttributeStruct();
					_item.Read(netReader);
					this.attrList.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 掌上武魂战力排行变动
    /// 推送掌上武魂战力排行变动
    /// </summary>
    public class PushFightRankRedRequest : BaseWriteProtocol {

        public PushFightRankRedRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<掌上武魂战力排行变动> 
    /// 			
    /// 	</掌上武魂战力排行变动>
    /// 推送掌上武魂战力排行变动
    /// </summary>
    public class PushFightRankRedResponse : BaseReadProtocol {
        /// (<summary> 
		///	0:未变化 1：可领取增加 2：可领取减少 			</summary>)
        public int result;

        /**
         * 推送掌上武魂战力排行变动
         */
        public PushFightRankRedResponse() {
        }

        public override void Read(NetReaderStream netReader) {
            // The whole body is this one varint. Read stores any value it receives and does not
            // check it against the codes listed on the field.
            result = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 请求战斗结束结果
    /// 推送战斗结束结果
    /// </summary>
    public class PushFightResultAwardRequest : BaseWriteProtocol {

        public PushFightResultAwardRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求战斗结束结果> 
    /// 			
    /// 	</请求战斗结束结果>
    /// 推送战斗结束结果
    /// </summary>
    public class PushFightResultAwardResponse : BaseReadProtocol {
        /// (<summary> 
		///	玩家经验 			</summary>)
        public int playerExp;
        /// (<summary> 
		///	数量 			</summary>)
        public int itemCount;
        /// (<summary> 
		///	物品列表 			</summary>)
        public List<ItemStruct> itemList;
        /// (<summary> 
		///	英雄经验			</summary>)
        public List<HeroExpInfoStruct> heroList;

        /**
         * 推送战斗结束结果
         */
        public PushFightResultAwardResponse() {
			// Both lists are created here. playerExp and itemCount are plain ints and need no
			// setup.
			itemList = new List<ItemStruct>();
			heroList = new List<HeroExpInfoStruct>();
        }

        /// <summary>
        /// The layout is playerExp, then itemCount, then the itemList block, then the heroList
        /// block. itemCount is its own wire field and is not derived from itemList, so the two can
        /// differ. For example, itemCount 5 with a list count of 2 is stored exactly as received.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            playerExp = netReader.ReadVaryInt();
            itemCount = netReader.ReadVaryInt();
			{
				// This length is the wire count for itemList. It is independent of the itemCount
				// value read just above.
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					ItemStruct _item = new ItemStruct();
					_item.Read(netReader);
					this.itemList.Add(_item);
				}
			}
			{
				// The hero experience records come last. Any misread in the ItemStruct records
				// shifts where this count is taken from.
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					HeroExpInfoStruct _item = new HeroExpInfoStruct();
					_item.Read(netReader);
					this.heroList.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 推送采集结束英雄ID
    /// </summary>
    public class PushGatherHeroRequest : BaseWriteProtocol {

        public PushGatherHeroRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<采集角色ID不能为0> 
    /// 			
    /// 	</采集角色ID不能为0>
    /// 推送采集结束英雄ID
    /// </summary>
    public class PushGatherHeroResponse : BaseReadProtocol {
        /// (<summary> 
		///	角色ID 			</summary>)
        public int heroId;

        /// <summary>
        /// There is no explicit constructor, so heroId is 0 until Read stores the varint from the
        /// stream.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            heroId = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 推送行会审批
    /// </summary>
    public class PushGuildApplyRequest : BaseWriteProtocol {

        public PushGuildApplyRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送行会审批> 
    /// 			
    /// 	</推送行会审批>
    /// </summary>
    public class PushGuildApplyResponse : BaseReadProtocol {
        /// <summary>
        /// Holds the single decoded apply record. It has no doc comment, unlike the other fields.
        /// </summary>
        public GuildApplyStruct apply;

        /**
         * 推送行会审批
         */
        public PushGuildApplyResponse() {
			// apply is created up front because Read decodes into the existing instance rather
			// than allocating one. If the field were set to null, Read would throw a
			// NullReferenceException.
			apply = new GuildApplyStruct();
        }

        public override void Read(NetReaderStream netReader) {
			// The entire body is one GuildApplyStruct, so that struct's Read alone decides how
			// many bytes this message consumes.
			apply.Read(netReader);
        }
    }

    /// <summary>
    /// 
    /// 推送行会邀请
    /// </summary>
    public class PushGuildInviteRequest : BaseWriteProtocol {

        public PushGuildInviteRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送行会邀请> 
    /// 			
    /// 	</推送行会邀请>
    /// </summary>
    public class PushGuildInviteResponse : BaseReadProtocol {
        /// (<summary> 
		///	邀请			</summary>)
        public GuildInviteStruct invite;

        /**
         * 推送行会邀请
         */
        public PushGuildInviteResponse() {
			// invite is created up front for the same reason as apply above: Read fills the
			// existing object instead of allocating a new one.
			invite = new GuildInviteStruct();
        }

        public override void Read(NetReaderStream netReader) {
			// Read decodes into the same invite object each time. What a second Read leaves behind
			// depends on GuildInviteStruct.Read.
			invite.Read(netReader);
        }
    }

    /// <summary>
    /// 请求武魂自身觉醒天赋树
    /// 推送武魂自身觉醒天赋树
    /// </summary>
    public class PushHeroAwakenInfoRequest : BaseWriteProtocol {

        public PushHeroAwakenInfoRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求武魂自身觉醒天赋树> 
    /// 			
    /// 	</请求武魂自身觉醒天赋树>
    /// 推送武魂自身觉醒天赋树
    /// </summary>
    public class PushHeroAwakenInfoResponse : BaseReadProtocol {
        /// (<summary> 
		///	武魂excel			</summary>)
        public List<HeroAwakenStruct> structList;

        /**
         * 推送武魂自身觉醒天赋树
         */
        public PushHeroAwakenInfoResponse() {
			// structList starts empty. HeroAwakenStruct entries are appended in the order they
			// arrive.
			structList = new List<HeroAwakenStruct>();
        }

        /// <summary>
        /// The body is a single length-prefixed list of HeroAwakenStruct records with no leading
        /// scalar.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					HeroAwakenStruct _item = new HeroAwakenStruct();
					_item.Read(netReader);
					this.structList.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 请求武魂背包信息
    /// 推送武魂背包信息
    /// </summary>
    public class PushHeroBagInfoRequest : BaseWriteProtocol {

        public PushHeroBagInfoRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求武魂背包信息> 
    /// 			
    /// 	</请求武魂背包信息>
    /// 推送武魂背包信息
    /// </summary>
    public class PushHeroBagInfoResponse : BaseReadProtocol {
        /// (<summary> 
		///	英雄背包			</summary>)
        public List<HeroInfoStruct> bagStructList;

        /**
         * 推送武魂背包信息
         */
        public PushHeroBagInfoResponse() {
			// bagStructList starts empty, and Read appends to it without clearing.
			bagStructList = new List<HeroInfoStruct>();
        }

        /// <summary>
        /// The body is one count followed by that many HeroInfoStruct records.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					HeroInfoStruct _item = new HeroInfoStruct();
					_item.Read(netReader);
					this.bagStructList.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 请求武魂龙神殿
    /// 推送武魂龙神殿
    /// </summary>
    public class PushHeroEchoInfoRequest : BaseWriteProtocol {

        public PushHeroEchoInfoRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求武魂龙神殿> 
    /// 			
    /// 	</请求武魂龙神殿>
    /// 推送武魂龙神殿
    /// </summary>
    public class PushHeroEchoInfoResponse : BaseReadProtocol {
        /// (<summary> 
		///	3内阵4外阵			</summary>)
        public int type;
        /// (<summary> 
		///	龙神殿详情			</summary>)
        public List<HeroEchoInfoStruct> list;
        /// (<summary> 
		///	穿戴龙魂ids			</summary>)
        public List<string> ids;
        /// (<summary> 
		///	龙神殿背包			</summary>)
        public List<string> bagIds;

        /**
         * 推送武魂龙神殿
         */
        public PushHeroEchoInfoResponse() {
			// All three collections are created here so Read can append to them in sequence.
			list = new List<HeroEchoInfoStruct>();
			ids = new List<string>();
			bagIds = new List<string>();
        }

        /// <summary>
        /// Decodes four sections in order: type, a list of HeroEchoInfoStruct records, then two
        /// string lists. For example, type 3, count 1 with record E, count 2 with two strings, then
        /// count 0 yields list [E], two entries in ids and an empty bagIds.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            type = netReader.ReadVaryInt();
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					HeroEchoInfoStruct _item = new HeroEchoInfoStruct();
					_item.Read(netReader);
					this.list.Add(_item);
				}
			}
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					// ids holds strings read with one ReadString16 per entry, not structs. An
					// empty string is stored as an ordinary entry.
					string _item = netReader.ReadString16();
					this.ids.Add(_item);
				}
			}
			{
				// bagIds is the last section, so its count follows directly after the final id
				// string.
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					string _item = netReader.ReadString16();
					this.bagIds.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 请求武魂装备亲密度信息
    /// 推送武魂装备亲密度信息
    /// </summary>
    public class PushHeroIntimacyInfoRequest : BaseWriteProtocol {

        public PushHeroIntimacyInfoRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 推送武魂装备亲密度信息
    /// </summary>
    public class PushHeroIntimacyInfoResponse : BaseReadProtocol {
        /// (<summary> 
		///	武魂装备亲密度列表			</summary>)
        public List<HeroIntimacyStruct> structList;

        /**
         * 推送武魂装备亲密度信息
         */
        public PushHeroIntimacyInfoResponse() {
			// structList starts empty, and Read appends HeroIntimacyStruct records to it.
			structList = new List<HeroIntimacyStruct>();
        }

        /// <summary>
        /// The body is a single length-prefixed list of HeroIntimacyStruct records.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					HeroIntimacyStruct _item = new HeroIntimacyStruct();
					_item.Read(netReader);
					this.structList.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 请求随从天梯信息
    /// 推送随从天梯信息
    /// </summary>
    public class PushHeroRankRequest : BaseWriteProtocol {

        public PushHeroRankRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求随从天梯信息> 
    /// 			
    /// 	</请求随从天梯信息>
    /// 推送随从天梯信息
    /// </summary>
    public class PushHeroRankResponse : BaseReadProtocol {
        /// (<summary> 
		///	随从ID列表 			</summary>)
        public int[] heroIdArray;
        /// (<summary> 
		///	段位列表 			</summary>)
        public int[] rankArray;

        /**
         * 推送随从天梯信息
         */
        public PushHeroRankResponse() {
        }

        /// <summary>
        /// Fills two arrays, each with its own count. Nothing ties their lengths together, so code
        /// that reads rankArray[i] for heroIdArray[i] must check both bounds. For example, counts 3
        /// and 2 leave the third hero with no rank entry.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
			{
				int length = netReader.ReadVaryInt();
				// heroIdArray is replaced on every Read, and a negative count throws at the
				// allocation.
				this.heroIdArray = new int[length];
				for (int i = 0; i < length; i++) {
					this.heroIdArray[i] = netReader.ReadVaryInt();
				}
			}
			{
				int length = netReader.ReadVaryInt();
				// rankArray is reallocated in the same way, after all hero ids have been consumed.
				this.rankArray = new int[length];
				for (int i = 0; i < length; i++) {
					this.rankArray[i] = netReader.ReadVaryInt();
				}
			}
        }
    }

    /// <summary>
    /// 推送主界面图标功能列表
    /// </summary>
    public class PushIconRequest : BaseWriteProtocol {

        public PushIconRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送主界面图标功能列表> 
    /// 			
    /// 	</推送主界面图标功能列表>
    /// </summary>
    public class PushIconResponse : BaseReadProtocol {
        /// (<summary> 
		///	活动id			</summary>)
        public int id;
        /// (<summary> 
		///	活动状态 0正常1未开放2已结束3活动已删除4暂无活动			</summary>)
        public int status;
        /// (<summary> 
		///	活动名称			</summary>)
        public string name;
        /// (<summary> 
		///	活动图标			</summary>)
        public string icon;
        /// (<summary> 
		///	1基础活动 2开服活动 3特色活动 4限时活动			</summary>)
        public int type;
        /// (<summary> 
		///	1活动开放活动图标 2永久开放活动图标 3官网活动图标(只存在于121服)			</summary>)
        public int iconType;
        /// (<summary> 
		///	序号			</summary>)
        public int sort;
        /// (<summary> 
		///	活动结束时间			</summary>)
        public long endTime;
        /// (<summary> 
		///	活动推出			</summary>)
        public List<ActivityInIconStruct> list;

        /**
         * 推送主界面图标功能列表
         */
        public PushIconResponse() {
			// list is the only field that needs construction. name and icon stay null until Read
			// assigns them.
			list = new List<ActivityInIconStruct>();
        }

        /// <summary>
        /// The layout is id and status as varints, name and icon as strings, then type, iconType
        /// and sort as varints, endTime as a 64-bit value, and finally the ActivityInIconStruct
        /// list. Every scalar is read before the list count.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            id = netReader.ReadVaryInt();
            status = netReader.ReadVaryInt();
            // name and icon are the only strings in this message and sit between the varints. They
            // must stay in exactly this position for the remaining fields to line up.
            name = netReader.ReadString16();
            icon = netReader.ReadString16();
            type = netReader.ReadVaryInt();
            iconType = netReader.ReadVaryInt();
            sort = netReader.ReadVaryInt();
            // endTime uses ReadInt64 rather than ReadVaryInt, which is why the field is a long.
            // Reading it as a varint would consume a different number of bytes and corrupt the
            // list that follows.
            endTime = netReader.ReadInt64();
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					ActivityInIconStruct _item = new ActivityInIconStruct();
					_item.Read(netReader);
					this.list.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 请求历程奖励领取
    /// 推送历程奖励领取
    /// </summary>
    public class PushJoureyAwardInfoRequest : BaseWriteProtocol {

        public PushJoureyAwardInfoRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求历程奖励领取> 
    /// 			
    /// 	</请求历程奖励领取>
    /// 推送历程奖励领取
    /// </summary>
    public class PushJoureyAwardInfoResponse : BaseReadProtocol {
        /// (<summary> 
		///	小阶段id			</summary>)
        public int minutiaId;
        /// (<summary> 
		///	已经领零取的奖励(普通)			</summary>)
        public List<int> drawIds;
        /// (<summary> 
		///	已经领零取的奖励(vip)			</summary>)
        public List<int> vipDrawIds;

        /**
         * 推送历程奖励领取
         */
        public PushJoureyAwardInfoResponse() {
			// Both id lists start empty. minutiaId needs no setup.
			drawIds = new List<int>();
			vipDrawIds = new List<int>();
        }

        /// <summary>
        /// The layout is minutiaId, then the normal drawIds list, then the vipDrawIds list, each
        /// list being a count followed by varints. For example, 5, count 2, 1, 2, count 0 gives
        /// minutiaId 5, drawIds [1, 2] and an empty vipDrawIds.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            minutiaId = netReader.ReadVaryInt();
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					int _item = netReader.ReadVaryInt();
					this.drawIds.Add(_item);
				}
			}
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					int _item = netReader.ReadVaryInt();
					// VIP ids go to their own list and are never merged with drawIds, even when
					// the same id appears in both.
					this.vipDrawIds.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 推送官渡BOSS限定剩余数量
    /// </summary>
    public class PushJourneyBossLimitRequest : BaseWriteProtocol {

        public PushJourneyBossLimitRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送官渡BOSS限定剩余数量			</summary>)
    ///  
    /// 	</推送官渡BOSS限定剩余数量>
    /// </summary>
    public class PushJourneyBossLimitResponse : BaseReadProtocol {
        /// <summary>
        /// Holds the one JourneyStruct that makes up this message's body.
        /// </summary>
        public JourneyStruct journeyStruct;

        /**
         * 推送官渡BOSS限定剩余数量
         */
        public PushJourneyBossLimitResponse() {
			// journeyStruct is created here because Read decodes into it instead of allocating a
			// new one.
			journeyStruct = new JourneyStruct();
        }

        public override void Read(NetReaderStream netReader) {
			// The whole body is decoded by JourneyStruct.Read, so its field order defines this
			// message's layout.
			journeyStruct.Read(netReader);
        }
    }

    /// <summary>
    /// 请求登陆签到状态
    /// 推送登陆签到状态
    /// </summary>
    public class PushLoginAwardStatusRequest : BaseWriteProtocol {

        public PushLoginAwardStatusRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求登陆签到状态> 
    /// 			
    /// 	</请求登陆签到状态>
    /// 推送登陆签到状态
    /// </summary>
    public class PushLoginAwardStatusResponse : BaseReadProtocol {
        /// (<summary> 
		///	第几次领取了			</summary>)
        public int index;
        /// (<summary> 
		///	2.可领取3.已经领取			</summary>)
        public int[] drawStatus;

        /**
         * 推送登陆签到状态
         */
        public PushLoginAwardStatusResponse() {
        }

        /// <summary>
        /// index comes first, then a count and that many status varints. For example, 2, count 3,
        /// 3, 3, 2 gives index 2 and drawStatus [3, 3, 2].
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            index = netReader.ReadVaryInt();
			{
				int length = netReader.ReadVaryInt();
				// drawStatus is null before the first Read and is replaced by a new array on each
				// Read.
				this.drawStatus = new int[length];
				for (int i = 0; i < length; i++) {
					this.drawStatus[i] = netReader.ReadVaryInt();
				}
			}
        }
    }

    /// <summary>
    /// 推送登出
    /// </summary>
    public class PushLoginOutRequest : BaseWriteProtocol {

        public PushLoginOutRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送登出> 
    /// 			
    /// 	</推送登出>
    /// </summary>
    public class PushLoginOutResponse : BaseReadProtocol {
        /// (<summary> 
		///	周岁			</summary>)
        public int age;

        /**
         * 推送登出
         */
        public PushLoginOutResponse() {
        }

        public override void Read(NetReaderStream netReader) {
            // The only field is a single varint, stored without any range check.
            age = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 请求获取邮件
    /// 推送获取邮件
    /// </summary>
    public class PushMailBoxRequest : BaseWriteProtocol {

        public PushMailBoxRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 推送获取邮件
    /// </summary>
    public class PushMailBoxResponse : BaseReadProtocol {
        public MailboxStruct mailbox;

        /**
         * 推送获取邮件
         */
        public PushMailBoxResponse() {
			// mailbox is created up front because Read decodes into the existing instance.
			mailbox = new MailboxStruct();
        }

        public override void Read(NetReaderStream netReader) {
			// MailboxStruct.Read consumes the entire body of this message.
			mailbox.Read(netReader);
        }
    }

    /// <summary>
    /// 推送挖矿活动信息
    /// </summary>
    public class PushMiniGameEventRequest : BaseWriteProtocol {

        public PushMiniGameEventRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送挖矿活动信息> 
    /// 			
    /// 	</推送挖矿活动信息>
    /// </summary>
    public class PushMiniGameEventResponse : BaseReadProtocol {
        /// (<summary> 
		///	活动id			</summary>)
        public int id;
        /// (<summary> 
		///	活动结束日期			</summary>)
        public long endTime;
        /// (<summary> 
		///	角色等级			</summary>)
        public int roleLv;

        /**
         * 推送挖矿活动信息
         */
        public PushMiniGameEventResponse() {
        }

        /// <summary>
        /// The layout is id as a varint, endTime as a 64-bit value, then roleLv as a varint.
        /// Because the middle field uses a different read, the three statements cannot be reordered
        /// without corrupting the values.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            id = netReader.ReadVaryInt();
            endTime = netReader.ReadInt64();
            roleLv = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 推送经商重做
    /// </summary>
    public class PushMissionInfoRequest : BaseWriteProtocol {

        public PushMissionInfoRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送经商重做> 
    /// 			
    /// 	</推送经商重做>
    /// </summary>
    public class PushMissionInfoResponse : BaseReadProtocol {
        /// <summary>
        /// Holds the MissionStruct that the whole message decodes into.
        /// </summary>
        public MissionStruct info;

        /**
         * 推送经商重做
         */
        public PushMissionInfoResponse() {
			// info must exist before Read runs, because Read calls info.Read directly.
			info = new MissionStruct();
        }

        public override void Read(NetReaderStream netReader) {
			info.Read(netReader);
        }
    }

    /// <summary>
    /// 推送挖宝节点变化
    /// </summary>
    public class PushMonsterHpRequest : BaseWriteProtocol {

        public PushMonsterHpRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送挖宝节点变化			</summary>)
    ///  
    /// 	</推送挖宝节点变化>
    /// </summary>
    public class PushMonsterHpResponse : BaseReadProtocol {
        /// (<summary> 
		///	怪物血量(大于0时为怪物，等于0时为宝箱)			</summary>)
        public int hp;
        /// (<summary> 
		///	(大于0时为玩家名称，等于0时为开启宝箱的玩家名称，为空时为没有人开启宝箱)			</summary>)
        public string name;
        /// (<summary> 
		///	怪物id			</summary>)
        public int monsterId;

        /**
         * 推送挖宝节点变化
         */
        public PushMonsterHpResponse() {
        }

        /// <summary>
        /// The layout is hp, then name, then monsterId. Read decodes all three the same way
        /// whatever hp is, so telling a monster apart from a chest by hp is left to the caller.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            hp = netReader.ReadVaryInt();
            name = netReader.ReadString16();
            monsterId = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 推送挖宝排行信息
    /// </summary>
    public class PushMonsterRankRequest : BaseWriteProtocol {

        public PushMonsterRankRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送挖宝排行信息> 
    /// 			
    /// 	</推送挖宝排行信息>
    /// 挖矿排行
    /// </summary>
    public class PushMonsterRankResponse : BaseReadProtocol {
        /// (<summary> 
		///	伤害排行			</summary>)
        public List<MonsterDamageStruct> sumList;
        /// (<summary> 
		///	单击排行			</summary>)
        public List<MonsterDamageStruct> highestList;

        /**
         * 推送挖宝排行信息
         */
        public PushMonsterRankResponse() {
			// Both ranking lists share the MonsterDamageStruct element type and start empty.
			sumList = new List<MonsterDamageStruct>();
			highestList = new List<MonsterDamageStruct>();
        }

        /// <summary>
        /// sumList is decoded first and highestList second, each with its own count. Since the
        /// element type is the same, swapping the blocks would exchange the rankings without any
        /// decode error.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					MonsterDamageStruct _item = new MonsterDamageStruct();
					_item.Read(netReader);
					this.sumList.Add(_item);
				}
			}
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					MonsterDamageStruct _item = new MonsterDamageStruct();
					_item.Read(netReader);
					this.highestList.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 推送挖宝红包信息
    /// </summary>
    public class PushMonsterRedBagRequest : BaseWriteProtocol {

        public PushMonsterRedBagRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送挖宝红包信息> 
    /// 			
    /// 	</推送挖宝红包信息>
    /// </summary>
    public class PushMonsterRedBagResponse : BaseReadProtocol {

        /// <summary>
        /// Read consumes nothing from the stream, so every field this message could carry stays at
        /// its default. There is no explicit constructor either.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
        }
    }

    /// <summary>
    /// 推送挖宝排行排名
    /// </summary>
    public class PushMonsterSortRequest : BaseWriteProtocol {

        public PushMonsterSortRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送挖宝排行排名> 
    /// 			
    /// 	</推送挖宝排行排名>
    /// </summary>
    public class PushMonsterSortResponse : BaseReadProtocol {
        /// (<summary> 
		///	伤害排行			</summary>)
        public int sumSort;
        /// (<summary> 
		///	单击排行			</summary>)
        public int highestSort;

        /**
         * 推送挖宝排行排名
         */
        public PushMonsterSortResponse() {
        }

        /// <summary>
        /// Two varints in fixed order, sumSort then highestSort, both using the same encoding.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            sumSort = netReader.ReadVaryInt();
            highestSort = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 请求获取觉醒武魂
    /// 推送获取觉醒武魂
    /// </summary>
    public class PushNewHeroInfoRequest : BaseWriteProtocol {

        public PushNewHeroInfoRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求获取觉醒武魂> 
    /// 			
    /// 	</请求获取觉醒武魂>
    /// 推送获取觉醒武魂
    /// </summary>
    public class PushNewHeroInfoResponse : BaseReadProtocol {
        /// (<summary> 
		///	英雄			</summary>)
        public List<HeroInfoStruct> heroList;

        /**
         * 推送获取觉醒武魂
         */
        public PushNewHeroInfoResponse() {
			// heroList starts empty, and Read appends to it without clearing.
			heroList = new List<HeroInfoStruct>();
        }

        /// <summary>
        /// The body is one count followed by that many HeroInfoStruct records, decoded by the same
        /// struct that PushHeroBagInfoResponse uses.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					HeroInfoStruct _item = new HeroInfoStruct();
					_item.Read(netReader);
					this.heroList.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 请求在线奖励时间
    /// 推送在线奖励时间
    /// </summary>
    public class PushOnlineRewardsRequest : BaseWriteProtocol {

        public PushOnlineRewardsRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求在线奖励时间> 
    /// 	登录重置，获取经过的分钟数			
    /// 	</请求在线奖励时间>
    /// 推送在线奖励时间
    /// </summary>
    public class PushOnlineRewardsResponse : BaseReadProtocol {
        /// (<summary> 
		///	登录至今经历的分钟数量 			</summary>)
        public int duration;
        /// (<summary> 
		///	领取过的在线奖励的 			</summary>)
        public List<int> drawIds;

        /**
         * 推送在线奖励时间
         */
        public PushOnlineRewardsResponse() {
			// drawIds starts empty. duration is a plain int and needs no setup.
			drawIds = new List<int>();
        }

        /// <summary>
        /// duration comes first, then the drawIds list. For example, 45, count 2, 1, 3 gives
        /// duration 45 and drawIds [1, 3].
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            duration = netReader.ReadVaryInt();
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					int _item = netReader.ReadVaryInt();
					this.drawIds.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 请求背包信息
    /// 推送背包信息
    /// </summary>
    public class PushPlayerBagRequest : BaseWriteProtocol {

        public PushPlayerBagRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求背包信息> 
    /// 			
    /// 	</请求背包信息>
    /// 推送背包信息
    /// </summary>
    public class PushPlayerBagResponse : BaseReadProtocol {
        /// (<summary> 
		///	武魂ID如果uid存在就不管itemId和type谁多传给谁j			</summary>)
        public string bagUid;
        /// (<summary> 
		///	物品id			</summary>)
        public int itemId;
        /// (<summary> 
		///	武魂类型			</summary>)
        public int type;
        /// (<summary> 
		///	数量			</summary>)
        public int amount;

        /**
         * 推送背包信息
         */
        public PushPlayerBagResponse() {
        }

        /// <summary>
        /// bagUid is read first as a string, followed by itemId, type and amount as varints. All
        /// four are read every time, even when bagUid is empty, so the layout never changes with
        /// the content.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            bagUid = netReader.ReadString16();
            itemId = netReader.ReadVaryInt();
            type = netReader.ReadVaryInt();
            amount = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 请求护送任务信息
    /// 推送护送任务信息
    /// </summary>
    public class PushPlayerEscortMissionRequest : BaseWriteProtocol {

        public PushPlayerEscortMissionRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求护送任务信息> 
    /// 			
    /// 	</请求护送任务信息>
    /// 推送护送任务信息
    /// </summary>
    public class PushPlayerEscortMissionResponse : BaseReadProtocol {
        /// (<summary> 
		///	护送任务数据			</summary>)
        public EscortMissionStruct info;

        /**
         * 推送护送任务信息
         */
        public PushPlayerEscortMissionResponse() {
			// info is created up front because Read fills it in place.
			info = new EscortMissionStruct();
        }

        public override void Read(NetReaderStream netReader) {
			// EscortMissionStruct.Read consumes the entire body of this message.
			info.Read(netReader);
        }
    }

    /// <summary>
    /// 推送玩家主资产变化
    /// </summary>
    public class PushPlayerFundRequest : BaseWriteProtocol {

        public PushPlayerFundRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送玩家主资产变化			</summary>)
    ///  
    /// 	</推送玩家主资产变化>
    /// </summary>
    public class PushPlayerFundResponse : BaseReadProtocol {
        /// (<summary> 
		///	物品id			</summary>)
        public int itemId;
        /// (<summary> 
		///	数量 			</summary>)
        public long amount;

        /**
         * 推送玩家主资产变化
         */
        public PushPlayerFundResponse() {
        }

        /// <summary>
        /// itemId is a varint, while amount is read with ReadInt64. This lets amount hold values
        /// beyond the int range, and it is why the field is a long.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
            itemId = netReader.ReadVaryInt();
            amount = netReader.ReadInt64();
        }
    }

    /// <summary>
    /// 请求玩家爵位等级
    /// 推送玩家爵位等级
    /// </summary>
    public class PushPlayerNobilityLvRequest : BaseWriteProtocol {

        public PushPlayerNobilityLvRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求玩家爵位等级> 
    /// 			
    /// 	</请求玩家爵位等级>
    /// 推送玩家爵位等级
    /// </summary>
    public class PushPlayerNobilityLvResponse : BaseReadProtocol {
        /// (<summary> 
		///	爵位id 			</summary>)
        public int nobilityId;

        /**
         * 推送玩家爵位等级
         */
        public PushPlayerNobilityLvResponse() {
        }

        public override void Read(NetReaderStream netReader) {
            // The body is a single varint id.
            nobilityId = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 请求玩家主角等级
    /// 推送玩家主角等级
    /// </summary>
    public class PushPlayerRoleLvRequest : BaseWriteProtocol {

        public PushPlayerRoleLvRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求玩家主角等级> 
    /// 			
    /// 	</请求玩家主角等级>
    /// 推送玩家主角等级
    /// </summary>
    public class PushPlayerRoleLvResponse : BaseReadProtocol {
        /// (<summary> 
		///	等级 			</summary>)
        public int roleLv;
        /// (<summary> 
		///	经验 			</summary>)
        public int experience;

        /**
         * 推送玩家主角等级
         */
        public PushPlayerRoleLvResponse() {
        }

        public override void Read(NetReaderStream netReader) {
            // roleLv is read first and experience second, both as varints.
            roleLv = netReader.ReadVaryInt();
            experience = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 请求武魂排行领取奖励
    /// 推送武魂排行领取奖励
    /// </summary>
    public class PushRankAwardRequest : BaseWriteProtocol {

        public PushRankAwardRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求武魂排行领取奖励> 
    /// 			
    /// 	</请求武魂排行领取奖励>
    /// 推送武魂排行领取奖励
    /// </summary>
    public class PushRankAwardResponse : BaseReadProtocol {
        /// (<summary> 
		///	0:领取成功 1：领取失败			</summary>)
        public int result;

        /**
         * 推送武魂排行领取奖励
         */
        public PushRankAwardResponse() {
        }

        public override void Read(NetReaderStream netReader) {
            // The body is a single varint. Read does not check it against the success and failure
            // codes listed on the field.
            result = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 请求武魂排行更新时间
    /// 推送武魂排行更新时间
    /// </summary>
    public class PushRankTimeRequest : BaseWriteProtocol {

        public PushRankTimeRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求武魂排行更新时间> 
    /// 			
    /// 	</请求武魂排行更新时间>
    /// 推送武魂排行更新时间
    /// </summary>
    public class PushRankTimeResponse : BaseReadProtocol {
        /// (<summary> 
		///	刷新时间 -1代表可以领取 			</summary>)
        public long refreshTime;

        /**
         * 推送武魂排行更新时间
         */
        public PushRankTimeResponse() {
        }

        public override void Read(NetReaderStream netReader) {
            // refreshTime is read as a raw 64-bit value. Read passes a value of -1 through
            // unchanged, and any special meaning is handled elsewhere.
            refreshTime = netReader.ReadInt64();
        }
    }

    /// <summary>
    /// 推送充值卡
    /// </summary>
    public class PushRechargeCardRequest : BaseWriteProtocol {

        public PushRechargeCardRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送充值卡			</summary>)
    ///  
    /// 	</推送充值卡>
    /// </summary>
    public class PushRechargeCardResponse : BaseReadProtocol {
        /// (<summary> 
		///	周卡 			</summary>)
        public long weekCard;
        /// (<summary> 
		///	月卡 			</summary>)
        public long monthCard;

        /**
         * 推送充值卡
         */
        public PushRechargeCardResponse() {
        }

        public override void Read(NetReaderStream netReader) {
            // Both card values are 64-bit reads in fixed order, weekCard first and monthCard
            // second. Swapping them would raise no error.
            weekCard = netReader.ReadInt64();
            monthCard = netReader.ReadInt64();
        }
    }

    /// <summary>
    /// 请求充值购买结果
    /// 推送充值购买结果
    /// </summary>
    public class PushRechargeResultRequest : BaseWriteProtocol {

        public PushRechargeResultRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求充值购买结果> 
    /// 			
    /// 	</请求充值购买结果>
    /// 推送充值购买结果
    /// </summary>
    public class PushRechargeResultResponse : BaseReadProtocol {
        /// (<summary> 
		///	道具列表			</summary>)
        public List<ItemStruct> list;
        /// (<summary> 
		///	1成功 0失败			</summary>)
        public int result;
        /// (<summary> 
		///	商品类型: 1普通商品 2道具购买 3大月卡 4周卡 5每日礼包 6限购礼包 7特价礼包 8兑换码 9首充神将 10特权礼包 11高级成长 12特殊成长 13等级礼包 14成长礼包 15集市 16基金 17激活码 18VIP礼包 19限时特惠 20VIP周卡 			</summary>)
        public int type;
        /// (<summary> 
		///	任务:用于客户端展示			</summary>)
        public int gearId;
        /// (<summary> 
		///	购买条目id			</summary>)
        public int id;
        /// (<summary> 
		///	购买东西显示购买时间			</summary>)
        public long time;
        /// (<summary> 
		///	订单Id			</summary>)
        public string oid;

        /**
         * 推送充值购买结果
         */
        public PushRechargeResultResponse() {
			// Only the list needs construction. oid stays null until Read assigns it.
			list = new List<ItemStruct>();
        }

        /// <summary>
        /// Here the item list comes first and six scalar fields follow it, which is the reverse of
        /// the scalar-first layouts elsewhere in this file. The order here must be kept exactly as
        /// written.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					ItemStruct _item = new ItemStruct();
					_item.Read(netReader);
					this.list.Add(_item);
				}
			}
            // result is read only after every ItemStruct record. An ItemStruct.Read that consumes
            // too few or too many bytes shifts result, type, gearId, id, time and oid.
            result = netReader.ReadVaryInt();
            type = netReader.ReadVaryInt();
            gearId = netReader.ReadVaryInt();
            id = netReader.ReadVaryInt();
            // time is a 64-bit read. oid comes last as a string, so it is the final thing this
            // message consumes.
            time = netReader.ReadInt64();
            oid = netReader.ReadString16();
        }
    }

    /// <summary>
    /// 请求武魂一键下阵
    /// 推送武魂一键下阵返回
    /// </summary>
    public class PushRemoveEquipBagIdRequest : BaseWriteProtocol {

        public PushRemoveEquipBagIdRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<请求武魂一键下阵> 
    /// 			
    /// 	</请求武魂一键下阵>
    /// 推送武魂一键下阵返回
    /// </summary>
    public class PushRemoveEquipBagIdResponse : BaseReadProtocol {
        /// (<summary> 
		///	武魂ID			</summary>)
        public string[] bagIds;

        /**
         * 推送武魂一键下阵返回
         */
        public PushRemoveEquipBagIdResponse() {
        }

        public override void Read(NetReaderStream netReader) {
			{
				int length = netReader.ReadVaryInt();
				// bagIds is replaced by a new array on each Read, and a negative count throws at
				// the allocation.
				this.bagIds = new string[length];
				for (int i = 0; i < length; i++) {
					// Each id is a separate ReadString16 call, stored at its wire position.
					this.bagIds[i] = netReader.ReadString16();
				}
			}
        }
    }

    /// <summary>
    /// 推送主角出阵
    /// </summary>
    public class PushTeamOutRequest : BaseWriteProtocol {

        public PushTeamOutRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<推送主角出阵> 
    /// 			
    /// 	</推送主角出阵>
    /// </summary>
    public class PushTeamOutResponse : BaseReadProtocol {
        /// (<summary> 
		///	出阵的主角列表			</summary>)
        public List<int> heroIds;

        /**
         * 推送主角出阵
         */
        public PushTeamOutResponse() {
			// heroIds starts empty, and Read appends to it without clearing.
			heroIds = new List<int>();
        }

        /// <summary>
        /// The body is one count followed by that many varint hero ids, with no leading scalar.
        /// </summary>
        public override void Read(NetReaderStream netReader) {
			{
				int length = netReader.ReadVaryInt();
				for (int i = 0; i < length; i++) {
					int _item = netReader.ReadVaryInt();
					this.heroIds.Add(_item);
				}
			}
        }
    }

    /// <summary>
    /// 向服务器获取战令，服务器推送充值
    /// </summary>
    public class PushWarWandRequest : BaseWriteProtocol {

        public PushWarWandRequest() {
        }
        
        public override void Write(NetWriterStream netWriter) {
        }
    }

    /// <summary>
    /// 		<向服务器获取战令			</summary>)
    ///  战令
    /// 	</向服务器获取战令>
    /// </summary>
    public class PushWarWandResponse : BaseReadProtocol {
        /// (<summary> 
		///	0未购买 1免费战令 2普通战令 3任意充值战令 			</summary>)
        public int warWand;

        /**
         * 向服务器获取战令，服务器推送充值
         */
        public PushWarWandResponse() {
        }

        public override void Read(NetReaderStream netReader) {
            // The only field is one varint, stored as received without checking it against the
            // listed values.
            warWand = netReader.ReadVaryInt();
        }
    }

    /// <summary>
    /// 		<客户端请求领取在线时长红点			</summary>)
    ///  公测开服活动 
    /// 	</客户端请求领取在线时长红点>
    /// </summary>
    public class GetFreeRewardRequest : BaseWriteProtocol {
        /// (<summary> 
		///	点击界面图标id			</summary>)
        public int id;

        /**
         * 公测开服活动 
         */
        public GetFreeRewardRequest() {
        }

        public override void Write(NetWriterStream netWriter) {
            // id is the one value in this body, written as a single varint. If the caller never
            // sets id, the request sends 0.
            netWriter.WriteVaryNum(id);
        }
    }
}
