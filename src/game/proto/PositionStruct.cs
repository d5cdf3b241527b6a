using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// One battle array: id and type, formation id, then the hero uids by slot.
	/// </summary>
	public class PositionStruct :BaseReadProtocol{
		public string id ;
		public int type ;
		public int positionId ;
		public string[] heroUpUidList ;
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadString16();
			type = netReader.ReadVaryInt();
			positionId = netReader.ReadVaryInt();
			var heroUpUidListCount = netReader.ReadVaryInt();
			heroUpUidList = new string[heroUpUidListCount];
			for(var i = 0; i < heroUpUidListCount; i++){
				heroUpUidList[i] = netReader.ReadString16();
			}
		}
	}
}
