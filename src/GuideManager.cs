/*
 * Keeps the guide's shared state as a module. InitModule publishes the static instance and
 * provider. Guide players register themselves under their guideKey, and the progress getters read
 * from them. Logout and disposal destroy every registered player's object and empty the table. The
 * window config is loaded lazily on the first name lookup.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the guide's provider (the pieces guide states use), the guide players by key and the
/// window names from GuideConfig.
/// </summary>
public class GuideManager : GameModuleBase
{
    /// <summary>
    /// Set by InitModule and cleared by DisposeModule; GuidePlayer registers and unregisters only
    /// while it is non-null.
    /// </summary>
    public static GuideManager instance { private set; get; }

    public static IGuideProvider provider { private set; get; }

    /// <summary>
    /// Holds one player per guideKey; adding a second player with the same key replaces the first
    /// in the table.
    /// </summary>
    private Dictionary<int, GuidePlayer> players = new Dictionary<int, GuidePlayer>();

    private GuideConfig config;

    public override void InitModule(params object[] args)
    {
        base.InitModule(args);
        instance = this;
        provider = new game.GuideProvider();
        provider.Init(GuideConfig.filePath);
    }

    public override void OnLogout()
    {
        base.OnLogout();
        SkipGuide();
    }

    public override void DisposeModule()
    {
        base.DisposeModule();
        SkipGuide();
        instance = null;
    }

    public void AddPlayer(GuidePlayer player)
    {
        players[player.guideKey] = player;
    }

    public void RemovePlayer(GuidePlayer player)
    {
        GuidePlayer cur;
        // The player is removed only when the entry is this very player, so destroying a replaced
        // player does not drop its successor.
        if (players.TryGetValue(player.guideKey, out cur) && cur == player)
        {
            players.Remove(player.guideKey);
        }
    }

    /// <summary>
    /// Ends every running guide.
    /// </summary>
    public void SkipGuide()
    {
        foreach (var player in players.Values)
        {
            // Destroyed Unity objects compare equal to null, so players whose objects are already
            // gone are skipped.
            if (player != null)
            {
                // Unity defers the destroy, so the player's OnDestroy runs after Clear; its
                // RemovePlayer then finds no entry and does not change the dictionary during this
                // loop.
                Object.Destroy(player.gameObject);
            }
        }
        players.Clear();
    }

    /// <summary>
    /// The player's values; -1000 (the guide's "no value") when no player has that key.
    /// </summary>
    public int GetPlayerUid(int playerId)
    {
        GuidePlayer player;
        return players.TryGetValue(playerId, out player) ? player.uid : -1000;
    }

    public int GetPlayerLineId(int playerId)
    {
        GuidePlayer player;
        return players.TryGetValue(playerId, out player) ? player.GetCurLineId() : -1000;
    }

    public int GetPlayerStepId(int playerId)
    {
        GuidePlayer player;
        return players.TryGetValue(playerId, out player) ? player.stepId : -1000;
    }

    public int GetPlayerLastLineId(int playerId)
    {
        GuidePlayer player;
        return players.TryGetValue(playerId, out player) ? player.lastId : -1000;
    }

    /// <summary>
    /// The configured real name of a window key; the key itself when not configured.
    /// </summary>
    public string GetWindowRealName(string windowName)
    {
        var info = GetWindowInfo(windowName);
        if (info == null || string.IsNullOrEmpty(info.windowName))
            return windowName;
        return info.windowName;
    }

    public string GetButtonRealName(string windowName, string buttonName)
    {
        var info = GetWindowInfo(windowName);
        if (info == null)
            return buttonName;
        return info.GetButtonName(buttonName);
    }

    GuideWindowInfo GetWindowInfo(string windowName)
    {
        if (config == null)
        {
            // A failed load leaves config null, so the next lookup tries loading again and each
            // name falls back to its key.
            config = ResourcesManager.Load<GuideConfig>(GuideConfig.filePath);
            if (config == null)
                return null;
        }
        GuideWindowInfo info;
        config.GetWindowInfoDic().TryGetValue(windowName, out info);
        return info;
    }
}
