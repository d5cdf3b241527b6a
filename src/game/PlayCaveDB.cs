/*
 * Turns an NPC army table id into enemy data by passing the army's team tids to BattleArrayDB; an
 * unknown army id gives an empty array.
 */
using com.fentavan.mvc.model;
using game.model;
using UnityEngine;
using game.constant;
using game.tab;

namespace game
{
    public class PlayCaveDB : BaseModel
    {
        public EnemyData[] GetEnemyArrayData(int armyTid)
        {
            NpcArmyBean data = TableManager.GetNpcArmyData(armyTid);
            if (data == null)
            {
                return new EnemyData[0];
            }
            return DB.BattleArrayDB.GetEnemyArrayData(data.teamArray.ToArray());
        }
    }
}
