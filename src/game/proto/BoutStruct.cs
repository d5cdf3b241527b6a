/*
 * Decodes one combat round. It reads the round number, then three count-prefixed lists in fixed
 * order: start buff effects, end buff effects and RoleActStruct actions. Each list carries its own
 * count, so even an empty list takes one count value in the stream.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class BoutStruct :BaseReadProtocol{
		public int bout ;//从1开始。0还没开始。-1结束
		public List<BuffEffectStruct> startList ;
		public List<BuffEffectStruct> endList ;
		public List<RoleActStruct> actList ;
		public BoutStruct(){
			startList = new List<BuffEffectStruct>();
			endList = new List<BuffEffectStruct>();
			actList = new List<RoleActStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			bout = netReader.ReadVaryInt();
			{
				// Each block scopes its own count variable. The blocks must stay in this order,
				// because each count is read directly after the last element of the previous list.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					BuffEffectStruct _startList = new BuffEffectStruct ();
					_startList.Read(netReader);
					startList.Add(_startList);
				}
			}
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					BuffEffectStruct _endList = new BuffEffectStruct ();
					_endList.Read(netReader);
					endList.Add(_endList);
				}
			}
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					RoleActStruct _actList = new RoleActStruct ();
					_actList.Read(netReader);
					actList.Add(_actList);
				}
			}
		}
	}
}
