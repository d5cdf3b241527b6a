/*
 * Reads one arena battle record: id, type and isWin, the enemy's name and avatar as strings,
 * point, then createTime, which comes last and is the only ReadInt64 value.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// One arena battle record.
	/// </summary>
	public class RecordListStruct :BaseReadProtocol{
		public string id ;
		public int type ;
		public int isWin ;
		public string enemyName ;
		public string enemyAvatar ;
		public int point ;
		public long createTime ;
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadString16();
			type = netReader.ReadVaryInt();
			isWin = netReader.ReadVaryInt();
			enemyName = netReader.ReadString16();
			enemyAvatar = netReader.ReadString16();
			point = netReader.ReadVaryInt();
			createTime = netReader.ReadInt64();
		}
	}
}
