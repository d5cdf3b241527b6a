/*
 * Reads one resource dungeon's progress as three ReadVaryInt values in order: ectypeId,
 * roomPassId, then sweepCount.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// Progress of one resource dungeon.
	/// </summary>
	public class ResourceEctypeStruct :BaseReadProtocol{
		public int ectypeId ;
		public int roomPassId ;
		public int sweepCount ;
		public override void Read (NetReaderStream netReader) {
			ectypeId = netReader.ReadVaryInt();
			roomPassId = netReader.ReadVaryInt();
			sweepCount = netReader.ReadVaryInt();
		}
	}
}
