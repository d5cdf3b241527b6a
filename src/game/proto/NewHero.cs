/*
 * Defines paired network messages: each request class writes its public fields into a
 * NetWriterStream in a fixed order, and each response class fills its fields from a
 * NetReaderStream in a fixed order. Collections go on the wire as a count followed by that many
 * elements. Nested structures such as BasicAttributeStruct or HeroInfoStruct read themselves from
 * the same stream, consuming their bytes in place before the next field is read. Nothing marks
 * where one field ends, so changing the order, the type or the reader or writer method of any
 * field shifts every field after it. Response constructors create their lists and nested
 * structures up front so that Read can fill them directly.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto {
/// <summary>
/// Writes id, name and notice in that order. The id goes out through WriteInt64 and the two strings
/// through WriteString16, so the receiver must decode them in the same sequence and the same forms.
/// </summary>
public class UpdateGuildRequest : BaseWriteProtocol {

	public long id;
	public string name;
	public string notice;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteInt64(id);
		netWriter.WriteString16(name);
		netWriter.WriteString16(notice);
	}
}
public class UpdateGuildResponse : BaseReadProtocol {

	public int msg;

	public override void Read(NetReaderStream netReader) {
		// msg is the only field, read as a single vary int.
		msg = netReader.ReadVaryInt();
	}
}
public class HeartBeatRequest : BaseWriteProtocol {
	/// <summary>
	/// Write adds nothing to the stream, so this request carries an empty payload.
	/// </summary>
	public override void Write(NetWriterStream netWriter) {}
}
public class HeartBeatResponse : BaseReadProtocol {

	public long heartTime;

	public override void Read(NetReaderStream netReader) {
		// heartTime is read with ReadInt64, not the vary-length reader used for most int fields in
		// this file.
		heartTime = netReader.ReadInt64();
	}
}
public class ActivateHeroFetterRequest : BaseWriteProtocol {

	public int tableId;

	public override void Write(NetWriterStream netWriter) {
		// tableId goes out through WriteVaryNum, the writer that pairs with the ReadVaryInt calls
		// used by the responses.
		netWriter.WriteVaryNum(tableId);
	}
}
public class ActivateHeroFetterResponse : BaseReadProtocol {

	public int tableId;
	public int attributeId;
	public double attributeValue;

	/// <summary>
	/// Reads two vary ints and then a double from ReadVaryDouble. Swapping these lines would put
	/// the attribute id into tableId or read the double's bytes as an int.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		tableId = netReader.ReadVaryInt();
		attributeId = netReader.ReadVaryInt();
		attributeValue = netReader.ReadVaryDouble();
	}
}
public class DrawGatherHeroRequest : BaseWriteProtocol {

	public int heroId;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteVaryNum(heroId);
	}
}
public class DrawGatherHeroResponse : BaseReadProtocol {

	public int heroId;

	public override void Read(NetReaderStream netReader) {
		heroId = netReader.ReadVaryInt();
	}
}
public class GatherHeroListRequest : BaseWriteProtocol {
	public override void Write(NetWriterStream netWriter) {}
}
public class GatherHeroListResponse : BaseReadProtocol {

	public int[] heroIds;
	/// <summary>
	/// heroIds and allHeroIds stay null until Read runs, because no constructor allocates them.
	/// </summary>
	public int[] allHeroIds;

	/// <summary>
	/// Reads two count-prefixed int arrays back to back. The second count is read only after every
	/// entry of the first array. For example, counts 2 and 1 mean the stream holds 2, two ids, 1,
	/// one id. A count of 0 gives an empty array rather than null, and a negative count makes the
	/// array allocation throw OverflowException.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		int heroIdsCount = netReader.ReadVaryInt();
		heroIds = new int[heroIdsCount];
		for( int i = 0; i < heroIdsCount; ++i ) {
			heroIds[i] = netReader.ReadVaryInt();
		}
		int allHeroIdsCount = netReader.ReadVaryInt();
		allHeroIds = new int[allHeroIdsCount];
		for( int i = 0; i < allHeroIdsCount; ++i ) {
			allHeroIds[i] = netReader.ReadVaryInt();
		}
	}
}
public class GetHeroBagAttrRequest : BaseWriteProtocol {

	public string id;

	public override void Write(NetWriterStream netWriter) {
		// id is sent as a string, unlike the int hero ids used by the gather messages.
		netWriter.WriteString16(id);
	}
}
public class GetHeroBagAttrResponse : BaseReadProtocol {

	public int power;
	public int basicHp;
	public int basicAtk;
	public int basicDc;
	public int basicMAtk;
	public int basicMdc;

	/// <summary>
	/// Reads six vary ints in fixed order: power first, then the five basic stats.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		power = netReader.ReadVaryInt();
		basicHp = netReader.ReadVaryInt();
		basicAtk = netReader.ReadVaryInt();
		basicDc = netReader.ReadVaryInt();
		basicMAtk = netReader.ReadVaryInt();
		basicMdc = netReader.ReadVaryInt();
	}
}
public class GetHeroBagListRequest : BaseWriteProtocol {
	public override void Write(NetWriterStream netWriter) {}
}
public class GetHeroBagListResponse : BaseReadProtocol {

	public int amount;
	public List<HeroBagStruct> bagList;

	public GetHeroBagListResponse() {
		// The list is created once here, and Read only appends to it. An instance that is read
		// twice would therefore hold the entries of both messages.
		bagList = new List<HeroBagStruct>();
	}

	public override void Read(NetReaderStream netReader) {
		// amount is read before the list count and is a separate value from it. Nothing here
		// checks that it equals bagList.Count.
		amount = netReader.ReadVaryInt();
		int bagListCount = netReader.ReadVaryInt();
		for( int i = 0; i < bagListCount; ++i ) {
			var item = new HeroBagStruct();
			// Each HeroBagStruct consumes its own fields from the stream, so the next loop pass
			// starts right after it.
			item.Read(netReader);
			bagList.Add(item);
		}
	}
}
public class GetHeroFightAttributeRequest : BaseWriteProtocol {

	public string id;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
	}
}
public class GetHeroFightAttributeResponse : BaseReadProtocol {

	public FightAttributeStruct fightStrcut;

	public GetHeroFightAttributeResponse() {
		// The struct has to exist before Read, because Read calls the struct's own Read and never
		// assigns a new instance.
		fightStrcut = new FightAttributeStruct();
	}

	public override void Read(NetReaderStream netReader) {
		fightStrcut.Read(netReader);
	}
}
public class GetHeroInfoListRequest : BaseWriteProtocol {
	public override void Write(NetWriterStream netWriter) {}
}
public class GetHeroInfoListResponse : BaseReadProtocol {

	public int maxBagCount;
	public List<HeroInfoStruct> heroList;

	public GetHeroInfoListResponse() {
		heroList = new List<HeroInfoStruct>();
	}

	/// <summary>
	/// Reads maxBagCount first, then a count-prefixed list of HeroInfoStruct.
	/// NewGetHeroBagListResponse reads the identical layout.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		maxBagCount = netReader.ReadVaryInt();
		int heroListCount = netReader.ReadVaryInt();
		for( int i = 0; i < heroListCount; ++i ) {
			var item = new HeroInfoStruct();
			item.Read(netReader);
			heroList.Add(item);
		}
	}
}
public class GetHeroNextAttributeRequest : BaseWriteProtocol {

	public string id;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
	}
}
public class GetHeroNextAttributeResponse : BaseReadProtocol {

	public BasicAttributeStruct lvStruct;
	public BasicAttributeStruct awakenStruct;
	public BasicAttributeStruct washStruct;

	public GetHeroNextAttributeResponse() {
		lvStruct = new BasicAttributeStruct();
		awakenStruct = new BasicAttributeStruct();
		washStruct = new BasicAttributeStruct();
	}

	/// <summary>
	/// Reads three BasicAttributeStruct blocks one after another with no count or marker between
	/// them. They are told apart only by position: lvStruct, then awakenStruct, then washStruct.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		lvStruct.Read(netReader);
		awakenStruct.Read(netReader);
		washStruct.Read(netReader);
	}
}
public class GetHeroUpListRequest : BaseWriteProtocol {
	public override void Write(NetWriterStream netWriter) {}
}
public class GetHeroUpListResponse : BaseReadProtocol {

	public List<HeroUpStruct> list;
	public List<BasicAttributeStruct> basicList;
	public List<FightAttributeStruct> fightList;

	public GetHeroUpListResponse() {
		list = new List<HeroUpStruct>();
		basicList = new List<BasicAttributeStruct>();
		fightList = new List<FightAttributeStruct>();
	}

	/// <summary>
	/// Reads three separate count-prefixed lists in sequence, each count covering only its own
	/// list. Nothing here links an entry in one list to the entry at the same index in another.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		int listCount = netReader.ReadVaryInt();
		for( int i = 0; i < listCount; ++i ) {
			var item = new HeroUpStruct();
			item.Read(netReader);
			list.Add(item);
		}
		int basicListCount = netReader.ReadVaryInt();
		for( int i = 0; i < basicListCount; ++i ) {
			var item = new BasicAttributeStruct();
			item.Read(netReader);
			basicList.Add(item);
		}
		int fightListCount = netReader.ReadVaryInt();
		for( int i = 0; i < fightListCount; ++i ) {
			var item = new FightAttributeStruct();
			item.Read(netReader);
			fightList.Add(item);
		}
	}
}
public class GetMyHeroRankRequest : BaseWriteProtocol {

	public List<int> heroIds;

	/// <summary>
	/// Creating the list here means a request whose ids were never set still writes a count of 0
	/// instead of failing.
	/// </summary>
	public GetMyHeroRankRequest() {
		heroIds = new List<int>();
	}

	/// <summary>
	/// Writes heroIds.Count and then each id as vary numbers. For ids 5 and 9 the stream receives
	/// 2, 5, 9.
	/// </summary>
	public override void Write(NetWriterStream netWriter) {
		int heroIdsCount = heroIds.Count;
		netWriter.WriteVaryNum(heroIdsCount);
		for(int i=0;i<heroIdsCount; ++i) {
			netWriter.WriteVaryNum(heroIds[i]);
		}
	}
}
public class GetMyHeroRankResponse : BaseReadProtocol {

	public List<MyHeroRankStruct> ranks;

	public GetMyHeroRankResponse() {
		ranks = new List<MyHeroRankStruct>();
	}

	public override void Read(NetReaderStream netReader) {
		int ranksCount = netReader.ReadVaryInt();
		for( int i = 0; i < ranksCount; ++i ) {
			var item = new MyHeroRankStruct();
			item.Read(netReader);
			ranks.Add(item);
		}
	}
}
public class HeroAwakenRequest : BaseWriteProtocol {

	public string id;
	public string[] heroBagId;

	/// <summary>
	/// heroBagId must be assigned before Write, because its Length is read directly. An empty array
	/// writes a count of 0 and no strings.
	/// </summary>
	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
		int heroBagIdCount = heroBagId.Length;
		netWriter.WriteVaryNum(heroBagIdCount);
		for(int i=0;i<heroBagIdCount; ++i) {
			netWriter.WriteString16(heroBagId[i]);
		}
	}
}
public class HeroAwakenResponse : BaseReadProtocol {

	public string id;
	public int awakenLv;
	public int aptitude;
	public int talent;
	public string[] heroBagId;
	public BasicAttributeStruct basicStruct;
	public FightAttributeStruct fightStrcut;

	public HeroAwakenResponse() {
		basicStruct = new BasicAttributeStruct();
		fightStrcut = new FightAttributeStruct();
	}

	/// <summary>
	/// Reads id and three vary ints, then the string array, then the two attribute structures. The
	/// structures come after the variable-length array, so a wrong array count would misalign both
	/// of them.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		id = netReader.ReadString16();
		awakenLv = netReader.ReadVaryInt();
		aptitude = netReader.ReadVaryInt();
		talent = netReader.ReadVaryInt();
		int heroBagIdCount = netReader.ReadVaryInt();
		heroBagId = new string[heroBagIdCount];
		for( int i = 0; i < heroBagIdCount; ++i ) {
			heroBagId[i] = netReader.ReadString16();
		}
		basicStruct.Read(netReader);
		fightStrcut.Read(netReader);
	}
}
public class HeroBreakDownRequest : BaseWriteProtocol {

	public string id;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
	}
}
public class HeroBreakDownResponse : BaseReadProtocol {

	public int msg;
	public int soul;
	public List<string> idList;

	public HeroBreakDownResponse() {
		idList = new List<string>();
	}

	/// <summary>
	/// msg and soul come before the count-prefixed id list. HeroFragmentBreakDownResponse reads
	/// exactly the same layout.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		msg = netReader.ReadVaryInt();
		soul = netReader.ReadVaryInt();
		int idListCount = netReader.ReadVaryInt();
		for( int i = 0; i < idListCount; ++i ) {
			var item = netReader.ReadString16();
			idList.Add(item);
		}
	}
}
public class HeroEchoBreakRequest : BaseWriteProtocol {

	public string id;
	public string heroId;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
		netWriter.WriteString16(heroId);
	}
}
public class HeroEchoBreakResponse : BaseReadProtocol {

	public string id;
	public int heroLv;
	public int talent;
	public BasicAttributeStruct basicStruct;
	public FightAttributeStruct fightStrcut;
	public List<string> ids;
	public long coolingTime;

	public HeroEchoBreakResponse() {
		basicStruct = new BasicAttributeStruct();
		fightStrcut = new FightAttributeStruct();
		ids = new List<string>();
	}

	/// <summary>
	/// coolingTime is the last field and follows the variable-length ids list. It is read only
	/// after every id string has been consumed.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		id = netReader.ReadString16();
		heroLv = netReader.ReadVaryInt();
		talent = netReader.ReadVaryInt();
		basicStruct.Read(netReader);
		fightStrcut.Read(netReader);
		int idsCount = netReader.ReadVaryInt();
		for( int i = 0; i < idsCount; ++i ) {
			var item = netReader.ReadString16();
			ids.Add(item);
		}
		coolingTime = netReader.ReadInt64();
	}
}
public class HeroEchoBuySlotRequest : BaseWriteProtocol {
	/// <summary>
	/// Write adds no bytes, so this request carries no parameters.
	/// </summary>
	public override void Write(NetWriterStream netWriter) {}
}
public class HeroEchoBuySlotResponse : BaseReadProtocol {

	public int msg;

	public override void Read(NetReaderStream netReader) {
		msg = netReader.ReadVaryInt();
	}
}
public class HeroEchoLinkRequest : BaseWriteProtocol {

	public string id;
	public string heroId;
	public string slotId;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
		netWriter.WriteString16(heroId);
		netWriter.WriteString16(slotId);
	}
}
public class HeroEchoLinkResponse : BaseReadProtocol {

	public string id;
	public int heroLv;
	public int talent;
	public BasicAttributeStruct basicStruct;
	public FightAttributeStruct fightStrcut;
	public string slotId;

	public HeroEchoLinkResponse() {
		basicStruct = new BasicAttributeStruct();
		fightStrcut = new FightAttributeStruct();
	}

	/// <summary>
	/// Reads the same opening fields as HeroEchoBreakResponse (id, heroLv, talent and the two
	/// structures), then ends with slotId instead of an id list and a time.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		id = netReader.ReadString16();
		heroLv = netReader.ReadVaryInt();
		talent = netReader.ReadVaryInt();
		basicStruct.Read(netReader);
		fightStrcut.Read(netReader);
		slotId = netReader.ReadString16();
	}
}
public class HeroEchoListRequest : BaseWriteProtocol {
	public override void Write(NetWriterStream netWriter) {}
}
public class HeroEchoListResponse : BaseReadProtocol {

	public string heroId;
	public List<HeroEchoListStruct> ids;
	public List<string> topIds;

	public HeroEchoListResponse() {
		ids = new List<HeroEchoListStruct>();
		topIds = new List<string>();
	}

	/// <summary>
	/// Reads heroId first, then a count-prefixed list of HeroEchoListStruct, then a separately
	/// counted list of plain strings.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		heroId = netReader.ReadString16();
		int idsCount = netReader.ReadVaryInt();
		for( int i = 0; i < idsCount; ++i ) {
			var item = new HeroEchoListStruct();
			item.Read(netReader);
			ids.Add(item);
		}
		int topIdsCount = netReader.ReadVaryInt();
		for( int i = 0; i < topIdsCount; ++i ) {
			var item = netReader.ReadString16();
			topIds.Add(item);
		}
	}
}
public class HeroFragmentBreakDownRequest : BaseWriteProtocol {

	public string id;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
	}
}
public class HeroFragmentBreakDownResponse : BaseReadProtocol {

	public int msg;
	public int soul;
	public List<string> idList;

	public HeroFragmentBreakDownResponse() {
		idList = new List<string>();
	}

	public override void Read(NetReaderStream netReader) {
		// msg comes first, then soul, then the count-prefixed list of id strings.
		msg = netReader.ReadVaryInt();
		soul = netReader.ReadVaryInt();
		int idListCount = netReader.ReadVaryInt();
		for( int i = 0; i < idListCount; ++i ) {
			var item = netReader.ReadString16();
			idList.Add(item);
		}
	}
}
public class HeroRebirthRequest : BaseWriteProtocol {

	public string id;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
	}
}
public class HeroRebirthResponse : BaseReadProtocol {

	public string id;
	public int rebirthLv;

	public override void Read(NetReaderStream netReader) {
		// Reads the string id followed by one vary int.
		id = netReader.ReadString16();
		rebirthLv = netReader.ReadVaryInt();
	}
}
public class HeroReplaceRequest : BaseWriteProtocol {

	public string id;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
	}
}
public class HeroReplaceResponse : BaseReadProtocol {

	public string heroUpId;
	public string heroBagId;
	public int aptitude;
	public BasicAttributeStruct basicStruct;
	public FightAttributeStruct fightStrcut;

	public HeroReplaceResponse() {
		basicStruct = new BasicAttributeStruct();
		fightStrcut = new FightAttributeStruct();
	}

	/// <summary>
	/// Reads two strings, then aptitude, then the basic and fight structures, in that order.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		heroUpId = netReader.ReadString16();
		heroBagId = netReader.ReadString16();
		aptitude = netReader.ReadVaryInt();
		basicStruct.Read(netReader);
		fightStrcut.Read(netReader);
	}
}
public class HeroSkillIntensifyRequest : BaseWriteProtocol {

	public string id;
	public int skillId;

	public override void Write(NetWriterStream netWriter) {
		// Writes the string id first and then skillId as a vary number. The response echoes both
		// ahead of skillLv.
		netWriter.WriteString16(id);
		netWriter.WriteVaryNum(skillId);
	}
}
public class HeroSkillIntensifyResponse : BaseReadProtocol {

	public string id;
	public int skillId;
	public int skillLv;

	public override void Read(NetReaderStream netReader) {
		id = netReader.ReadString16();
		skillId = netReader.ReadVaryInt();
		skillLv = netReader.ReadVaryInt();
	}
}
public class HeroSynthesisRequest : BaseWriteProtocol {

	public string id;
	public int count;

	public override void Write(NetWriterStream netWriter) {
		// count is written after the id string as a vary number.
		netWriter.WriteString16(id);
		netWriter.WriteVaryNum(count);
	}
}
public class HeroSynthesisResponse : BaseReadProtocol {

	public int msg;
	public int itemNum;
	public string itemId;

	public override void Read(NetReaderStream netReader) {
		// msg and itemNum are vary ints read before the itemId string, so the number comes ahead
		// of the string it goes with.
		msg = netReader.ReadVaryInt();
		itemNum = netReader.ReadVaryInt();
		itemId = netReader.ReadString16();
	}
}
public class HeroTalentActivateRequest : BaseWriteProtocol {

	public string id;
	public int talentId;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
		netWriter.WriteVaryNum(talentId);
	}
}
public class HeroTalentActivateResponse : BaseReadProtocol {

	public string id;
	public List<int> talentList;
	public HeroAttrStruct basicStruct;
	public HeroAttrStruct panelStruct;

	public HeroTalentActivateResponse() {
		talentList = new List<int>();
		basicStruct = new HeroAttrStruct();
		panelStruct = new HeroAttrStruct();
	}

	/// <summary>
	/// Reads talentList entries as plain vary ints, one per count. The HeroAttrStruct pair follows,
	/// basicStruct before panelStruct.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		id = netReader.ReadString16();
		int talentListCount = netReader.ReadVaryInt();
		for( int i = 0; i < talentListCount; ++i ) {
			var item = netReader.ReadVaryInt();
			talentList.Add(item);
		}
		basicStruct.Read(netReader);
		panelStruct.Read(netReader);
	}
}
public class HeroUpBurstRequest : BaseWriteProtocol {

	public string id;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
	}
}
public class HeroUpBurstResponse : BaseReadProtocol {

	public HeroUpStruct upstruct;
	public BasicAttributeStruct basicStruct;
	public FightAttributeStruct fightStrcut;

	public HeroUpBurstResponse() {
		upstruct = new HeroUpStruct();
		basicStruct = new BasicAttributeStruct();
		fightStrcut = new FightAttributeStruct();
	}

	/// <summary>
	/// Reads three nested structures back to back with no counts between them, so each one must
	/// consume exactly its own bytes.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		upstruct.Read(netReader);
		basicStruct.Read(netReader);
		fightStrcut.Read(netReader);
	}
}
public class HeroUpLeveRequest : BaseWriteProtocol {

	public string id;
	public int[] items;
	public int[] itemCounts;

	/// <summary>
	/// Writes items and itemCounts as two separate count-prefixed arrays rather than as pairs. For
	/// items [3, 7] and itemCounts [10, 1] the stream holds 2, 3, 7, 2, 10, 1. Nothing here checks
	/// that the two lengths match, and a null array throws when its Length is read.
	/// </summary>
	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
		int itemsCount = items.Length;
		netWriter.WriteVaryNum(itemsCount);
		for(int i=0;i<itemsCount; ++i) {
			netWriter.WriteVaryNum(items[i]);
		}
		int itemCountsCount = itemCounts.Length;
		netWriter.WriteVaryNum(itemCountsCount);
		for(int i=0;i<itemCountsCount; ++i) {
			netWriter.WriteVaryNum(itemCounts[i]);
		}
	}
}
public class HeroUpLeveResponse : BaseReadProtocol {

	public string id;
	public int heroLv;
	public int talent;
	public int heroExp;
	public int itemCount;
	public HeroAttrStruct basicStruct;
	public HeroAttrStruct panelStruct;

	public HeroUpLeveResponse() {
		basicStruct = new HeroAttrStruct();
		panelStruct = new HeroAttrStruct();
	}

	/// <summary>
	/// Reads the id string and four vary ints in a fixed order (heroLv, talent, heroExp,
	/// itemCount), then the two HeroAttrStruct blocks.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		id = netReader.ReadString16();
		heroLv = netReader.ReadVaryInt();
		talent = netReader.ReadVaryInt();
		heroExp = netReader.ReadVaryInt();
		itemCount = netReader.ReadVaryInt();
		basicStruct.Read(netReader);
		panelStruct.Read(netReader);
	}
}
public class HeroUpLvRequest : BaseWriteProtocol {

	public string id;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
	}
}
public class HeroUpLvResponse : BaseReadProtocol {

	public string id;
	public int heroLv;
	public int talent;
	public BasicAttributeStruct basicStruct;
	public FightAttributeStruct fightStrcut;

	public HeroUpLvResponse() {
		basicStruct = new BasicAttributeStruct();
		fightStrcut = new FightAttributeStruct();
	}

	/// <summary>
	/// Reads the id, heroLv and talent, then the basic and fight structures.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		id = netReader.ReadString16();
		heroLv = netReader.ReadVaryInt();
		talent = netReader.ReadVaryInt();
		basicStruct.Read(netReader);
		fightStrcut.Read(netReader);
	}
}
public class HeroUpStarRequest : BaseWriteProtocol {

	public string id;
	public int[] items;

	/// <summary>
	/// items must be set before Write, because its Length is read without a null check.
	/// </summary>
	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
		int itemsCount = items.Length;
		netWriter.WriteVaryNum(itemsCount);
		for(int i=0;i<itemsCount; ++i) {
			netWriter.WriteVaryNum(items[i]);
		}
	}
}
public class HeroUpStarResponse : BaseReadProtocol {

	public string id;
	public int heroStar;
	public HeroAttrStruct basicStruct;
	public HeroAttrStruct panelStruct;

	public HeroUpStarResponse() {
		basicStruct = new HeroAttrStruct();
		panelStruct = new HeroAttrStruct();
	}

	/// <summary>
	/// Reads id and heroStar, then basicStruct and panelStruct as two HeroAttrStruct blocks in that
	/// order.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		id = netReader.ReadString16();
		heroStar = netReader.ReadVaryInt();
		basicStruct.Read(netReader);
		panelStruct.Read(netReader);
	}
}
public class HeroWashRequest : BaseWriteProtocol {

	public string id;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
	}
}
public class HeroWashResponse : BaseReadProtocol {

	public string id;
	public int rebirthLv;
	public int washLv;
	public BasicAttributeStruct basicStruct;
	public FightAttributeStruct fightStrcut;

	public HeroWashResponse() {
		basicStruct = new BasicAttributeStruct();
		fightStrcut = new FightAttributeStruct();
	}

	/// <summary>
	/// rebirthLv is read before washLv. Both precede the basic and fight structures.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		id = netReader.ReadString16();
		rebirthLv = netReader.ReadVaryInt();
		washLv = netReader.ReadVaryInt();
		basicStruct.Read(netReader);
		fightStrcut.Read(netReader);
	}
}
public class NewAddIntimacyRequest : BaseWriteProtocol {

	public string id;
	public int amount;

	public override void Write(NetWriterStream netWriter) {
		// amount goes out as a vary number after the id string.
		netWriter.WriteString16(id);
		netWriter.WriteVaryNum(amount);
	}
}
public class NewAddIntimacyResponse : BaseReadProtocol {

	public string id;
	public int amount;
	public HeroIntimacyStruct heroIntimacyStruct;
	public List<ItemStruct> itemList;

	public NewAddIntimacyResponse() {
		heroIntimacyStruct = new HeroIntimacyStruct();
		itemList = new List<ItemStruct>();
	}

	/// <summary>
	/// heroIntimacyStruct sits between amount and the item list, so all of its bytes must be read
	/// before the list count.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		id = netReader.ReadString16();
		amount = netReader.ReadVaryInt();
		heroIntimacyStruct.Read(netReader);
		int itemListCount = netReader.ReadVaryInt();
		for( int i = 0; i < itemListCount; ++i ) {
			var item = new ItemStruct();
			item.Read(netReader);
			itemList.Add(item);
		}
	}
}
public class NewDrawHeroGatherRequest : BaseWriteProtocol {

	public int heroId;

	public override void Write(NetWriterStream netWriter) {
		// heroId is a vary number, the same form NewDrawHeroGatherResponse reads back.
		netWriter.WriteVaryNum(heroId);
	}
}
public class NewDrawHeroGatherResponse : BaseReadProtocol {

	public int heroId;

	public override void Read(NetReaderStream netReader) {
		heroId = netReader.ReadVaryInt();
	}
}
public class NewGetHeroBagListRequest : BaseWriteProtocol {
	public override void Write(NetWriterStream netWriter) {}
}
public class NewGetHeroBagListResponse : BaseReadProtocol {

	public int maxBagCount;
	public List<HeroInfoStruct> heroList;

	public NewGetHeroBagListResponse() {
		heroList = new List<HeroInfoStruct>();
	}

	public override void Read(NetReaderStream netReader) {
		maxBagCount = netReader.ReadVaryInt();
		int heroListCount = netReader.ReadVaryInt();
		for( int i = 0; i < heroListCount; ++i ) {
			var item = new HeroInfoStruct();
			item.Read(netReader);
			heroList.Add(item);
		}
	}
}
public class NewGetHeroGatherListRequest : BaseWriteProtocol {
	public override void Write(NetWriterStream netWriter) {}
}
public class NewGetHeroGatherListResponse : BaseReadProtocol {

	public int[] heroIds;
	public int[] allHeroIds;

	/// <summary>
	/// Reads the same two count-prefixed arrays as GatherHeroListResponse. As there, both fields
	/// stay null until Read allocates them from the counts.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		int heroIdsCount = netReader.ReadVaryInt();
		heroIds = new int[heroIdsCount];
		for( int i = 0; i < heroIdsCount; ++i ) {
			heroIds[i] = netReader.ReadVaryInt();
		}
		int allHeroIdsCount = netReader.ReadVaryInt();
		allHeroIds = new int[allHeroIdsCount];
		for( int i = 0; i < allHeroIdsCount; ++i ) {
			allHeroIds[i] = netReader.ReadVaryInt();
		}
	}
}
public class NewHeroAwakenRequest : BaseWriteProtocol {

	public string id;

	public override void Write(NetWriterStream netWriter) {
		netWriter.WriteString16(id);
	}
}
public class NewHeroAwakenResponse : BaseReadProtocol {

	public string id;
	public int awakenLv;
	public HeroAttrStruct basicStruct;
	public HeroAttrStruct panelStruct;

	public NewHeroAwakenResponse() {
		basicStruct = new HeroAttrStruct();
		panelStruct = new HeroAttrStruct();
	}

	/// <summary>
	/// Reads id and awakenLv, then two HeroAttrStruct blocks, unlike HeroAwakenResponse, which
	/// reads extra fields and BasicAttributeStruct and FightAttributeStruct.
	/// </summary>
	public override void Read(NetReaderStream netReader) {
		id = netReader.ReadString16();
		awakenLv = netReader.ReadVaryInt();
		basicStruct.Read(netReader);
		panelStruct.Read(netReader);
	}
}
}
