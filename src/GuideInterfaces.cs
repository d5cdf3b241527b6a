/*
 * Contracts for the tutorial system. IGuideProvider creates the button, mask, window, dialog,
 * data, message and fight-progress helpers that a guide step works with, each set up through its
 * own Init method. IGuideSaver tracks the player's current line and step ids and posts them to the
 * server.
 */
using System;
using System.Collections.Generic;

public interface IGuideButton
{
    void InitGuideButton(string windowName, string butttonName);
    void SetTopLayer(bool showMask);
    void ResetLayer();
    void DisposeGuideButton();
    void CheckButton();
    void UpdatePosition();
    void SetClick(Action onClick);
    bool IsReady();
}

public interface IGuideDataGetter
{
    void InitGuideDataGetter(string dataName, int playerId);
    float GetFloat();
    int GetInt();
}

public interface IGuideDialog
{
    /// <summary>
    /// Takes a list of dialog ids, so one guide dialog can play several lines. IsPlayFinish reports
    /// when they are done.
    /// </summary>
    void InitGuideDialog(List<int> dialogId);
    bool IsPlayFinish();
    void Play(DialogPlayArg arg);
    void Dispose();
}

public interface IGuideFightProgress
{
    void Init(int round, string progress);
    /// <summary>
    /// Registers the action to run when the given round and progress are reached. Pause and
    /// Continue control the wait.
    /// </summary>
    void SetOnEnterProgress(Action act);
    void Pause();
    void Continue();
    void Dispose();
}

public interface IGuideMask
{
    void InitGuideMask(string maskName);
    void Show(bool isShow, float time);
}

public interface IGuideMessage
{
    void Init(string message);
    void Send();
    void AddListener(Action<object> callback);
    void RemoveListener(Action<object> callback);
}

public interface IGuideProvider
{
    /// <summary>
    /// Initialized from a config path before any of the Get methods.
    /// </summary>
    void Init(string configPath);
    IGuideButton GetUIButton();
    IGuideMask GetMask();
    IGuideWindow GetWindow();
    IGuideDialog GetDialog();
    IGuideDataGetter GetData();
    IGuideMessage GetMessage();
    IGuideFightProgress GetFightProgress();
}

public interface IGuideSaver
{
    void InitGuideSaver(int uid);
    void PostServer();
    int GetLineId();
    int GetStepId();
    int GetUid();
}

public interface IGuideWindow
{
    void InitGuideWindow(string windowName);
    bool isOpen { get; }
    void Open(string arg);
    void Close();
}
