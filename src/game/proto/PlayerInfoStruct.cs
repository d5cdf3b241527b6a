/*
 * Fills the player's profile from one fixed sequence: two ReadString16 strings, thirteen
 * ReadVaryInt values, mapTime as ReadInt64, four more ReadVaryInt values, then four ReadInt64
 * values. Read assigns fields in wire order, so a field added or moved here must match the
 * server's order exactly, or every later field is misread.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// The player's profile: identity and level, currencies, map progress, then rank, payment and
	/// card times.
	/// </summary>
	public class PlayerInfoStruct :BaseReadProtocol{
		public string id ;
		public string name ;
		public int avatarId ;
		public int roleLv ;
		public int experience ;
		public int goldCoin ;
		public int silverCoin ;
		public int couponCoin ;
		public int warMerit ;
		public int warWand ;
		public int prestige ;
		public int soul ;
		public int arenaCoin ;
		public int technology ;
		public int map ;
		public long mapTime ;
		public int nobilityId ;
		public int point ;
		public int rechargeSum ;
		public int freeAuthenticate ;
		public long monthCard ;
		public long weekCard ;
		public long advFree ;
		public long registerTime ;
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadString16();
			name = netReader.ReadString16();
			avatarId = netReader.ReadVaryInt();
			roleLv = netReader.ReadVaryInt();
			experience = netReader.ReadVaryInt();
			goldCoin = netReader.ReadVaryInt();
			silverCoin = netReader.ReadVaryInt();
			couponCoin = netReader.ReadVaryInt();
			warMerit = netReader.ReadVaryInt();
			warWand = netReader.ReadVaryInt();
			prestige = netReader.ReadVaryInt();
			soul = netReader.ReadVaryInt();
			arenaCoin = netReader.ReadVaryInt();
			technology = netReader.ReadVaryInt();
			map = netReader.ReadVaryInt();
			// mapTime is the first 64-bit value, sitting between map and nobilityId, so it breaks
			// the run of ReadVaryInt calls.
			mapTime = netReader.ReadInt64();
			nobilityId = netReader.ReadVaryInt();
			point = netReader.ReadVaryInt();
			rechargeSum = netReader.ReadVaryInt();
			freeAuthenticate = netReader.ReadVaryInt();
			// monthCard, weekCard, advFree and registerTime close the message as ReadInt64 values,
			// so registerTime is the last value read.
			monthCard = netReader.ReadInt64();
			weekCard = netReader.ReadInt64();
			advFree = netReader.ReadInt64();
			registerTime = netReader.ReadInt64();
		}
	}
}
