/*
 * Reads one recorded checkpoint pass by another player from the net stream. Read takes the fields
 * one after another in declaration order, so moving a field or its read line shifts every later
 * value.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// A recorded pass of a checkpoint by another player.
	/// </summary>
	public class JourneyGuideStruct :BaseReadProtocol{
		public string backUpId ;
		public int type ;
		public string name ;
		public int avatarId ;
		public int warPower ;
		public int bout ;
		public long time ;
		public override void Read (NetReaderStream netReader) {
			backUpId = netReader.ReadString16();
			type = netReader.ReadVaryInt();
			name = netReader.ReadString16();
			avatarId = netReader.ReadVaryInt();
			warPower = netReader.ReadVaryInt();
			bout = netReader.ReadVaryInt();
			// The only fixed 64-bit read here; the other reads are strings or variable-length
			// ints.
			time = netReader.ReadInt64();
		}
	}
}
