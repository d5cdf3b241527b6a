/*
 * Starts a fight from a server result and relays its outcome. Play wraps the Arg in a new handler
 * and calls OpenFightScene. If a FightScene already exists, that call returns null. Otherwise it
 * closes the fake fight, initialises EffectAnimPlayer and instantiates the FightScene prefab at
 * the origin. It then attaches a FightScene and gives it a FightData carrying the result and this
 * handler. The handler supplies the title and forwards outcomes to Arg.battleResultCallback.
 */
using UnityEngine;
using DG.Tweening;
using game.proto;
using System;

public class DataViewer : MonoBehaviour
{
    public string data;
    public string savePath = "misc/FakeFightData/1";
}

public class FightResultHandler
{
    #region 字段
    public Arg arg;
	#endregion

	#region function
	/// <summary>
	/// Returns null when no scene was opened, for example because a fight scene is already running.
	/// </summary>
	public static FightResultHandler Play(Arg data){
        FightResultHandler fightMgr = new FightResultHandler();
        fightMgr.arg = data;
        var battlePlayer = fightMgr.OpenFightScene(data.battleData.fightResult);

        //正常情况是不应该发生这个的，以防万一
        if (battlePlayer == null)
        {
            return null;
        }
        return fightMgr;
    }

    public FightScene OpenFightScene(FightStruct fightResult,bool isInitView = true)
    {
        FightScene fightScene = null;
        if (FightScene.instance != null)
        {
            return null;
        }
        FakeFight.Close();
        EffectAnimPlayer.Init();

        if (FightScene.instance != null)
        {
            FightScene.instance.fightData.SetFightResult(fightResult);
            return FightScene.instance;
        }
        var prefab = ResourcesManager.CreateGameObject("prefab/fight/FightScene.prefab");
        prefab.transform.position = new Vector3(0, 0, 0);
        fightScene = prefab.AddComponent<FightScene>();
        
        FightData fightData = new FightData();
        fightData.SetFightResult(fightResult);
        fightData.SetHandler(this);
        fightScene.InitData(fightData);
        // With isInitView false only the data is set up and the scene's view setup is left out.
        if(isInitView)
            fightScene.InitScene();

        return fightScene;
    }

    public virtual string GetFightTitle()
    {
        // A nonzero sceneId takes the checkpoint name from the level table; otherwise the
        // caller-supplied title is used.
        if (arg.sceneId != 0)
        {
            return game.TableManager.GetLevelsFFHData(arg.sceneId).checkPointName;
        }
        else
        {
            return arg.title;
        }
    }

    public void GameOver(int win)
    {
        if (arg.battleResultCallback != null)
            arg.battleResultCallback(win);
    }

    public virtual void Surrender()
    {
        // Surrender reports 0 to the callback, the same value GameOver(0) would pass.
        if (arg.battleResultCallback != null)
            arg.battleResultCallback(0);
    }

    public virtual bool CanSurrender()
    {
        return arg.canQuit;
    }
	#endregion

	#region inner class define
	public class Arg
	{
        public FightResultResponse battleData;
        public string title;
        public Action<int> battleResultCallback;
        public int sceneId = 0;
        public Action onRetreat;
        public bool isPlayBack;
        public int starType;
        public bool canQuit = true;
        public string bgPath = "";

        public int mode;

        //跳关用的
        public string score;
        public int enemyFightPower;

    }
    #endregion

}
