/*
 * Places both camps and plays their entrance. Camp 0 comes slot by slot from the heroes in
 * formation 1, and camp 1 comes from a random NPC army sharing one random level. Each fighter's
 * entrance animation adds pending to the fsm's group, and the state moves to ReadyData only after
 * all of it clears.
 */
using System.Collections.Generic;
using UnityEngine;

public class FakeFightStateReadyFighters : FakeFightStateBase
{
    public override void OnEnter(FakeFightFsm fsm)
    {
        base.OnEnter(fsm);
        var formationItemList = new List<FormationItemData>(FormationManager.instance.GetFormationInfo(1).datas);
        for (int i = 0; i < formationItemList.Count; i++)
        {
            FormationItemData itemData = formationItemList[i];
            game.NewHeroModel hero = game.DB.NewHeroDB.GetHero(itemData.uid);
            // Slots without a hero stay empty, so index i stays the formation slot.
            if (hero != null)
            {
                FakeFight.instance.AddFighter(0, i, hero.tid, hero.level);
            }
        }
        game.tab.NpcArmyBean data = null;
        // Draws ids from 10101 to 10124, up to 1000 times, until the table returns one.
        for (int i = 0; i < 1000; i++)
        {
            data = game.TableManager.GetNpcArmyData(Random.Range(10101, 10125));
            if (data != null)
                break;
        }

        int enemyLevel = Random.Range(10, 60);
        var enemyFormations = new List<int>();
        // Two to five enemies: the first teamNum entries are padded with 0 to six slots, so 3
        // gives [a,b,c,0,0,0], with zero marking an empty slot.
        int teamNum = Random.Range(2, 6);
        for (int i = 0; i < teamNum; i++)
        {
            enemyFormations.Add(data.teamArray[i]);
        }
        for (int i = teamNum; i < 6; i++)
        {
            enemyFormations.Add(0);
        }

        enemyFormations = XCollections.GetValuesRandom(enemyFormations, -1, false);
        // All six entries are read, so the list from GetValuesRandom must still hold six.
        for (int i = 0; i < 6; i++)
        {
            if (enemyFormations[i] != 0)
                FakeFight.instance.AddFighter(1, i, enemyFormations[i], enemyLevel);
        }

        foreach (var kv in FakeFight.instance.fakeFighters[0])
        {
            PlayOne(kv.Value.campId, kv.Value.index);
        }
        foreach (var kv in FakeFight.instance.fakeFighters[1])
        {
            PlayOne(kv.Value.campId, kv.Value.index);
        }
    }



    void PlayOne(int campId, int index)
    {
        var arg = new EffectAnimTargetArg(0, 0, campId, index);
        var root = EffectAnimPlayer.Play("Begining", arg);
        // The wait goes on the fsm's group, so it outlives state changes until it clears.
        fsm.pending.AddPending(root.GetCompleteTime() + 0.5f);
    }
    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        var state = new FakeFightStateReadyData();
        fsm.SetCurState(state);
    }
}
