/*
 * Static fight helpers: one builds a fighter view from a prefab, the other turns two fighter uids
 * into camp and slot data for effect animation targets.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using DG.Tweening;
using game;
using game.tab;
using game.model;
using Object = UnityEngine.Object;

public class FightUtil
{
	public static Fighter CreateFighterView(FighterData data, Transform parent)
	{
		var viewGo = ResourcesManager.CreateGameObject("prefab/fight/XFighter.prefab", parent, false);
		Fighter f = viewGo.AddComponent<Fighter>();
		f.Init();
		f.SetData(data);
		return f;
	}
	
	public static EffectAnimTargetArg GetAnimArg(int attackerUid, int beAttackerUid)
	{
		// Both uids are resolved through the current FightScene's fight data, and the result pairs
		// each side's camp with its position index.
		var atkData = FightScene.instance.fightData.GetFighter(attackerUid);
		var defData = FightScene.instance.fightData.GetFighter(beAttackerUid);
		return new EffectAnimTargetArg(atkData.camp, atkData.GetPositionIndex(), defData.camp, defData.GetPositionIndex());
	}
}
