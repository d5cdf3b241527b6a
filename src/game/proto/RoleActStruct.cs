/*
 * Decodes one role's action record from a network stream: nine scalar values, then four
 * count-prefixed lists of nested records, then a nested next-action record. Each nested type reads
 * from the same reader, so the stream position advances through the whole record in one pass.
 */
using System;
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
public class RoleActStruct : BaseReadProtocol{
	public Int32 id;
	public Int32 hp;
	public Int32 lastMp;
	public Int32 maxHp;
	public Int32 soul;
	public Int32 morale;
	public Int32 focus;
	public Int32 allSoul;
	public Single speedTime;
	public List<SkillResultStruct> skillList;
	public List<BuffEffectStruct> endList;
	public List<TriggerEffectStruct> endTriggerList;
	public List<BuffStruct> buffList;
	public NextRoleActStruct nextAct;
	/// <summary>
	/// Lists and nextAct are created here because Read only appends to the lists and fills nextAct
	/// in place.
	/// </summary>
	public RoleActStruct(){
		this.skillList = new List<SkillResultStruct>();
		this.endList = new List<BuffEffectStruct>();
		this.endTriggerList = new List<TriggerEffectStruct>();
		this.buffList = new List<BuffStruct>();
		this.nextAct = new NextRoleActStruct();
	}
	/// <summary>
	/// Fields are read by position with no tags, so this order must match the sender's layout
	/// exactly; reordering any read misreads everything after it.
	/// </summary>
	public override void  Read(NetReaderStream netReader){
		this.id = netReader.ReadVaryInt();
		this.hp = netReader.ReadVaryInt();
		this.lastMp = netReader.ReadVaryInt();
		this.maxHp = netReader.ReadVaryInt();
		this.soul = netReader.ReadVaryInt();
		this.morale = netReader.ReadVaryInt();
		this.focus = netReader.ReadVaryInt();
		this.allSoul = netReader.ReadVaryInt();
		this.speedTime = netReader.ReadVaryFloat();
		// Each list starts with a count; a count of zero or below skips the loop, leaving that
		// list empty.
		int skillListLen = netReader.ReadVaryInt();
		for(int i = 0; i < skillListLen; i++){
			SkillResultStruct skillListcell1= new SkillResultStruct();
			skillListcell1.Read(netReader);
			this.skillList.Add(skillListcell1);
		}
		int endListLen = netReader.ReadVaryInt();
		for(int i = 0; i < endListLen; i++){
			BuffEffectStruct endListcell1= new BuffEffectStruct();
			endListcell1.Read(netReader);
			this.endList.Add(endListcell1);
		}
		int endTriggerListLen = netReader.ReadVaryInt();
		for(int i = 0; i < endTriggerListLen; i++){
			TriggerEffectStruct endTriggerListcell1= new TriggerEffectStruct();
			endTriggerListcell1.Read(netReader);
			this.endTriggerList.Add(endTriggerListcell1);
		}
		int buffListLen = netReader.ReadVaryInt();
		for(int i = 0; i < buffListLen; i++){
			BuffStruct buffListcell1= new BuffStruct();
			buffListcell1.Read(netReader);
			this.buffList.Add(buffListcell1);
		}
		this.nextAct.Read(netReader);
	}
}
}
