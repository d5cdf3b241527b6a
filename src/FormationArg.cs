using System;
using System.Collections.Generic;
using game;
using game.tab;
using Object = UnityEngine.Object;

public class FormationArg
{
    public int mode;
    /// <summary>
    /// Values of mode: 0 (the value the battle callers pass) starts a battle, SAVE_MODE only saves the lineup.
    /// </summary>
    public enum BtnMode
    {
        BATTLE_MODE = 0,
        SAVE_MODE = 1,
    }
    /// <summary>
    /// 0为竞技场，1为世界boss
    /// </summary>
    public int type;

    //消耗品
    public NewItemModel costItem;
    public int mapId = -1;
    public string title;
    public Action goFightEvent;
    public string battleBtnText;
    public string enemyFightPower;
    public EnemyData[] enemyArray;
    public List<string> heros;
    public Action<EnemyData> onClickEnemyEvent;
    public Dictionary<string, bool> onlyUidDic;
    public string tip;
    public HashSet<string> uselessHeroes = new HashSet<string>();
    public int lv;
    public string uid;

    /// <summary>
    /// Call before use so a missing uid is filled with the lineup uid for this type.
    /// </summary>
    public virtual void Init()
    {
        if (uid == null)
        {
            // Stays null when no loaded lineup has this type, and throws if FormationManager has
            // not been initialised.
            uid = FormationManager.instance.GetFormationUid(type);
        }
    }

}
