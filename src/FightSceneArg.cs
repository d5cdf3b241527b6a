/*
 * Holds per-battle display and level settings in a static instance that Reset replaces with fresh
 * defaults, plus the last fight structure. SetLastStruct stores that structure, serializes it to
 * JSON and writes it twice under the persistent data path: once to a rotating numbered file and
 * once to last.json.
 */
using System.Collections.Generic;
using game.proto;

//格斗场景所需参数
public class FightSceneArg
{
    //战斗一开始就设置
    //伤害倍率 1：10000
    public float damageBet = 1.0f;
    //显示战力
    public bool showFightPower = true;
    //是否显示顶部
    public bool showTop = true;
    //强制等级 阵营 等级
    public Dictionary<int, int> forceLevels = new Dictionary<int, int>() { { 0, 0 }, { 1, 0 } };
    //战报重播显示顶部
    public bool isReplay = false;
    //static
    public static FightSceneArg instance
    {
        private set { _instance = value; }
        get { return _instance; }
    }
    private static FightSceneArg _instance = new FightSceneArg();

    public static void Reset()
    {
        instance = new FightSceneArg();
    }

    //static
    public static FightStruct lastStruct
    {
        private set { _lastStruct = value; }
        get { return _lastStruct; }
    }
    private static FightStruct _lastStruct = null;

    /// <summary>
    /// A forced level of zero means no override, so camps 0 and 1 start out returning lv unchanged;
    /// e.g. forceLevels[1] = 50 turns any camp-1 level into 50.
    /// </summary>
    public int GetLevel(int camp, int lv)
    {
        if (forceLevels.ContainsKey(camp) && forceLevels[camp] != 0)
        {
            return forceLevels[camp];
        }
        return lv;
    }

    public int mainLineLevelId;

    public static void SetLastStruct(FightStruct lastStruct)
    {
        FightSceneArg.lastStruct = lastStruct;
        var json = XJson.ToJson(lastStruct);
        SInt index = new SInt("FightDataLastStruct", 0);
        // The counter wraps modulo 10, so file names run 0 to 9 and an eleventh increment reuses a
        // name already written.
        index.data = (index.data + 1) % 10;
        string localPath = XPath.persistentDataPath + "/FightData/" + index.data + ".json";
        string lastPath = XPath.persistentDataPath + "/FightData/" + "last.json";
        XFile.WriteAllText(localPath, json, true);
        XFile.WriteAllText(lastPath, json, true);
     }
}
