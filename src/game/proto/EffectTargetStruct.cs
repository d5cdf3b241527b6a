/*
 * Decodes what one action did to a single target. It reads the id, remaining hp and mp, and the mp
 * gain, then four count-prefixed lists in fixed order: HarmStruct hits, BuffStruct buffs,
 * BuffEffectStruct effects and int ids of cleared buffs. Each list's count is read immediately
 * after the previous list ends.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EffectTargetStruct :BaseReadProtocol{
		public int id ;
		public int lastHp ;//-1表示显示defHurt
		public int lastMp ;
		public int addMp ;//当前角色不能攻击时，会怒气值回升
		public List<HarmStruct> harmList ;
		public List<BuffStruct> buffList ;//buff
		public List<BuffEffectStruct> buffEffectList ;
		public List<int> cleanBuffList ;//被清除buff的Id
		/// <summary>
		/// The lists are created once here, and Read appends to them without clearing.
		/// </summary>
		public EffectTargetStruct(){
			harmList = new List<HarmStruct>();
			buffList = new List<BuffStruct>();
			buffEffectList = new List<BuffEffectStruct>();
			cleanBuffList = new List<int>();
		}
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadVaryInt();
			lastHp = netReader.ReadVaryInt();
			lastMp = netReader.ReadVaryInt();
			addMp = netReader.ReadVaryInt();
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					HarmStruct _harmList = new HarmStruct ();
					_harmList.Read(netReader);
					harmList.Add(_harmList);
				}
			}
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					BuffStruct _buffList = new BuffStruct ();
					_buffList.Read(netReader);
					buffList.Add(_buffList);
				}
			}
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					BuffEffectStruct _buffEffectList = new BuffEffectStruct ();
					_buffEffectList.Read(netReader);
					buffEffectList.Add(_buffEffectList);
				}
			}
			{
				// Cleared buff ids are bare varints, not records, so this loop reads one value per
				// count.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					var _cleanBuffList = netReader.ReadVaryInt();
					cleanBuffList.Add(_cleanBuffList);
				}
			}
		}
	}
}
