/*
 * Decodes the turn message for the role that acts next: its id, then six lists, each sent as a
 * count followed by that many entries. The plain lists hold ReadVaryInt or ReadVaryFloat values,
 * and the others hold BuffEffectStruct or TriggerEffectStruct entries that read their own bytes.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// The role that acts next: the speed bar moves, then its start buffs and triggers, buffs
	/// removed, and triggers before it acts.
	/// </summary>
	public class NextRoleActStruct :BaseReadProtocol{
		public int id ;
		public List<int> otherList ;
		public List<float> speedList ;
		public List<BuffEffectStruct> startBuffList ;
		public List<TriggerEffectStruct> startTriggerList ;
		public List<int> delBuffList ;
		public List<TriggerEffectStruct> beforeTriggerList ;
		/// <summary>
		/// Every list is made empty here, so a list whose count is zero stays empty rather than
		/// null, and Read only appends.
		/// </summary>
		public NextRoleActStruct(){
			otherList = new List<int>();
			speedList = new List<float>();
			startBuffList = new List<BuffEffectStruct>();
			startTriggerList = new List<TriggerEffectStruct>();
			delBuffList = new List<int>();
			beforeTriggerList = new List<TriggerEffectStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadVaryInt();
			// The sections come in wire order; moving one would make each later count be read from
			// the wrong bytes.
			var otherListCount = netReader.ReadVaryInt();
			for(var i = 0; i < otherListCount; i++){
				otherList.Add(netReader.ReadVaryInt());
			}
			// speedList is the only list of floats, read with ReadVaryFloat.
			var speedListCount = netReader.ReadVaryInt();
			for(var i = 0; i < speedListCount; i++){
				speedList.Add(netReader.ReadVaryFloat());
			}
			var startBuffListCount = netReader.ReadVaryInt();
			for(var i = 0; i < startBuffListCount; i++){
				BuffEffectStruct tmp = new BuffEffectStruct();
				tmp.Read(netReader);
				startBuffList.Add(tmp);
			}
			var startTriggerListCount = netReader.ReadVaryInt();
			for(var i = 0; i < startTriggerListCount; i++){
				TriggerEffectStruct tmp = new TriggerEffectStruct();
				tmp.Read(netReader);
				startTriggerList.Add(tmp);
			}
			var delBuffListCount = netReader.ReadVaryInt();
			for(var i = 0; i < delBuffListCount; i++){
				delBuffList.Add(netReader.ReadVaryInt());
			}
			var beforeTriggerListCount = netReader.ReadVaryInt();
			for(var i = 0; i < beforeTriggerListCount; i++){
				TriggerEffectStruct tmp = new TriggerEffectStruct();
				tmp.Read(netReader);
				beforeTriggerList.Add(tmp);
			}
		}
	}
}
