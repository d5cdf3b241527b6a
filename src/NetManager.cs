/*
 * Creates the web socket object when the module starts and hands the same instance to the MVC
 * session, the request helper and the game session. It then registers the game's command handlers
 * on that socket. Once every module has initialised, it listens for the server heartbeat and
 * copies the heartbeat time into the session. The static instance and AddCmdListener work only
 * between InitModule and DisposeModule.
 */
using com.fentavan.net.socket;
using game;
using game.constant;
using game.protocol;
using game.proto;
using Script.core.config.main_config;
using Script.core.fairy.mvc;
using Script.core.u3d;
using UnityEngine;

public class NetManager : GameModuleBase
{
    protected static NetManager _instance;
    public static NetManager instance
    {
        private set { _instance = value; }
        get { return _instance; }
    }

    protected NetWebSocket _netWebSocket;
    public NetWebSocket netWebSocket
    {
        private set { _netWebSocket = value; }
        get { return _netWebSocket; }
    }

    protected NetSocketEvent _netSocketEvent;
    public NetSocketEvent netSocketEvent
    {
        private set { _netSocketEvent = value; }
        get { return _netSocketEvent; }
    }

    /// <summary>
    /// Readiness depends on the socket alone. The setter forwards to the base, but the getter
    /// ignores the base and returns true once a socket exists.
    /// </summary>
    public override bool IsInit
    {
        get
        {
            return netWebSocket != null;
        }
        protected set => base.IsInit = value;
    }

    public override void InitModule(params object[] args)
    {
        base.InitModule(args);
        instance = this;
        netWebSocket = new NetWebSocket();
        FairyMvcSession.instance.netWebSocket = netWebSocket;
        SocketRequests.SetNetWebSocket(netWebSocket);
        this.netSocketEvent = new NetSocketEvent();
        Session.GetInstance().netWebScoket = netWebSocket;
        netWebSocket.Init(GameConfig.cmdIntervalTime , netSocketEvent, null); // NetWebSocket frames and parses messages itself; it keeps the codec unused
        new RegisterNet(netWebSocket);
    }

    public override void OnAllModuleInitFinish()
    {
        base.OnAllModuleInitFinish();
        AddCmdListener(CmdConst.S_HeartBeat, OnHeartBeat);
    }

    /// <summary>
    /// Swaps in a socket passed from elsewhere. If data[0] is not a NetWebSocket, the socket
    /// becomes null and IsInit turns false; an empty array throws IndexOutOfRangeException.
    /// </summary>
    public override void SetOldApi(params object[] data)
    {
        netWebSocket = data[0] as NetWebSocket;
    }

    public override void DisposeModule()
    {
        base.DisposeModule();
        instance = null;
    }

    public static void AddCmdListener(short cmd, CmdResponse rep)
    {
        // Throws NullReferenceException when no manager instance is registered.
        instance.netWebSocket.AddCmdListener(cmd, rep);
    }

    private void OnHeartBeat(object data)
    {
        // The direct cast throws InvalidCastException if this listener receives any other type.
        var res = (HeartBeatResponse)data;
        game.Session.GetInstance().serverTime = res.heartTime;
    }
}
