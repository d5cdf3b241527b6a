/*
 * Makes the server update mandatory: the game starts only after remote files are moved into place
 * and version data is reloaded.
 */
using DG.Tweening;
using XLua;

public class HotFixMangaerForce : HotFixManager
{
    protected override void OnLocalCheckFinish()
    {
        StartRemoteFix();
    }

    protected override void RemoteFixSuccess()
    {
        MoveDownloadedFiles();
        base.RemoteFixSuccess();
    }

    protected override void AllUpdateFinished()
    {
        handler.state = "更新成功，正在进入游戏...";
        handler.isFinish = true;
        UnityEngine.Debug.Log("On AllUpdateFinished!");
        Main.instance.ReloadProjectVersion();
        OnCanStartMainGame();
    }
}
