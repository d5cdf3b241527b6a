/*
 * Reports player activity to two places. The Send overloads pass an event point name and up to
 * three named parameters to the server through SocketRequests.AddDotLog, filling unused slots with
 * empty strings and zeros. Three game-event handlers post user info to the current SDK platform.
 * InitModule publishes the instance and subscribes the handlers, and OnLogout unsubscribes them,
 * so the SDK posts resume only after InitModule runs again.
 */
using game.protocol;
using LitJson;

public class AnalysisManager : GameModuleBase
{
    private static AnalysisManager _instance;


    public static AnalysisManager instance
    {
        private set
        {
            _instance = value;
        }
        get
        {
            return _instance;
        }
    }


    public override void InitModule(params object[] args)
    {
        // The static instance is set before base initialisation, so any code that base.InitModule
        // runs and that reads AnalysisManager.instance already sees this object.
        instance = this;
        base.InitModule(args);
        AddListeners();
    }
    public override void OnLogout()
    {
        base.OnLogout();
        // Removing the listeners keeps the SDK handlers from firing between logout and the next
        // InitModule.
        RemoveListeners();
    }
    public virtual void Send(string pointName)
    {
        SocketRequests.AddDotLog(pointName, "", 0, "", 0, "", "");
    }

    public virtual void Send(string pointName, string paramName, int arg)
    {
        SocketRequests.AddDotLog(pointName, paramName, arg, "", 0, "", "");
    }

    public virtual void Send(string pointName, string paramName, int arg, string paramName2, int arg2)
    {
        SocketRequests.AddDotLog(pointName, paramName, arg, paramName2, arg2, "", "");
    }

    /// <summary>
    /// Unlike the first two parameters, the third one carries a string value rather than an int.
    /// </summary>
    public virtual void Send(string pointName, string paramName, int arg, string paramName2, int arg2, string paramName3, string paramValue3)
    {
        SocketRequests.AddDotLog(pointName, paramName, arg, paramName2, arg2, paramName3, paramValue3);
    }

    private void RemoveListeners()
    {
        MessageManager.RemoveListener(GameEvent.OnCreateRole, OnCreateRole);
        MessageManager.RemoveListener(GameEvent.OnEnterGame, OnEnterGame);
        MessageManager.RemoveListener(GameEvent.OnRoleLevelUp, OnRoleLevelUp);
    }

    private void AddListeners()
    {
        MessageManager.AddListener(GameEvent.OnCreateRole, OnCreateRole);
        MessageManager.AddListener(GameEvent.OnEnterGame, OnEnterGame);
        MessageManager.AddListener(GameEvent.OnRoleLevelUp, OnRoleLevelUp);
    }

    private void OnCreateRole()
    {
        // Each handler builds a fresh SdkParam, lets Init fill it, then overrides only
        // ExtraDataType: "2" on role creation, "3" on entering the game and "4" on level-up.
        SdkParam sdkparam = new SdkParam();
        sdkparam.Init();
        sdkparam.ExtraDataType = "2";
        SdkManager.CurPlatform.PostUserInfo(sdkparam);
    }

    private void OnRoleLevelUp()
    {
        SdkParam sdkparam = new SdkParam();
        sdkparam.Init();
        sdkparam.ExtraDataType = "4";
        SdkManager.CurPlatform.PostUserInfo(sdkparam);
    }

    private void OnEnterGame()
    {
        SdkParam sdkparam = new SdkParam();
        sdkparam.Init();
        sdkparam.ExtraDataType = "3";
        SdkManager.CurPlatform.PostUserInfo(sdkparam);
    }
}
