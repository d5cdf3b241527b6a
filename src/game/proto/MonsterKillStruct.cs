/*
 * Turns one last-hit message into fields: beanId, then playerName, then a count followed by that
 * many CongratulationStruct entries. Each entry reads its own bytes, so the stream ends up just
 * past the last one.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// A monster's last hit: the monster, the player, then the rewards.
	/// </summary>
	public class MonsterKillStruct :BaseReadProtocol{
		public int beanId ;
		public string playerName ;
		public List<CongratulationStruct> list ;
		public MonsterKillStruct(){
			list = new List<CongratulationStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			beanId = netReader.ReadVaryInt();
			playerName = netReader.ReadString16();
			var listCount = netReader.ReadVaryInt();
			for(var i = 0; i < listCount; i++){
				CongratulationStruct tmp = new CongratulationStruct();
				tmp.Read(netReader);
				list.Add(tmp);
			}
		}
	}
}
