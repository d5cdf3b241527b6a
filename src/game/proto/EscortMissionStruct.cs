/*
 * Decodes an escort task: id, a count-prefixed list of reward ints, name, status, success flag and
 * elapsed seconds.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EscortMissionStruct :BaseReadProtocol{
		public int id ;//任务ID
		public List<int> backup ;//奖励内容
		public string name ;//任务名称
		public int status ;//状态
		public int isSuccess ;//任务是否成功
		public int time ;//完成任务所用的时间(s)
		public EscortMissionStruct(){
			backup = new List<int>();
		}
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadVaryInt();
			{
				// backup entries are bare varints. The list is only appended to, so a reused
				// instance keeps its earlier rewards.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					var _backup = netReader.ReadVaryInt();
					backup.Add(_backup);
				}
			}
			name= netReader.ReadString16();
			status = netReader.ReadVaryInt();
			isSuccess = netReader.ReadVaryInt();
			time = netReader.ReadVaryInt();
		}
	}
}
