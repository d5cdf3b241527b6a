/*
 * Shows a group of dialogs one after another. Refresh takes a DialogHandlerGroup, creates a fresh
 * PendingGroup and starts a coroutine that plays each dialog and waits on that pending group
 * before the next one. Update advances the pending group by the frame time. When all dialogs
 * finish, or Skip is clicked, the group is marked finished and the window closes. Start and
 * OnDestroy call PendingFGUI with +1 and -1 as a pair.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogView : UIViewBase
{
    DialogTypeBase curDialog = null;

    Transform dialogRoot;
    Button skipButton;

    public PendingGroup pendingGroup { protected set; get; }
    DialogHandlerGroup group;

    public override void Init(object arg)
    {
        base.Init(arg);
        var root = transform.Find("Root");
        dialogRoot = root.Find("DialogRoot");

        skipButton = root.FindButton("Skip");
        skipButton.onClick.AddListener(OnClickSkip);
    }

    void Start()
    {
        UIManager.instance.PendingFGUI(1);
    }

    void OnClickSkip()
    {
        // Skip ends the whole group at once, not just the current dialog.
        OnAllDialogFinish();
    }

    void Update()
    {
        if (pendingGroup != null)
            pendingGroup.UpdatePending(Time.deltaTime);
    }

    public override void Refresh(object arg)
    {
        base.Refresh(arg);
        // Each Refresh replaces the pending group; Update does nothing until the first Refresh.
        pendingGroup = new PendingGroup();

        group = arg as DialogHandlerGroup;
        StartCoroutine(PlayNow());
    }

    IEnumerator PlayNow()
    {
        for(int i = 0; i < group.dialogs.Count; i++)
        {
            var d = group.dialogs[i];
            d.index = i;
            // An unknown dialog id makes PlayOne return null, but the loop still waits on the
            // pending group before moving on.
            PlayOne(d);
            yield return pendingGroup.Pending();
        }


        OnAllDialogFinish();
    }

    DialogTypeBase PlayOne(DialogHandler handler)
    {
        var bean = game.TableManager.GetDiaLogueData(handler.dialogId);
        if (bean == null)
        {
            Debug.LogError("对话id错误：" + handler.dialogId);
            return null;
        }

        // With playInOrder, the previous in-order dialog is disposed so the new one replaces it;
        // other dialogs stay under dialogRoot.
        if (handler.arg.playInOrder && curDialog != null)
        {
            curDialog.Dispose();
            curDialog = null;

        }

        int type = bean.type;
        // The prefab path comes from the table type, e.g. type 2 loads
        // "view/DialogView/DialogType2.prefab".
        var dialog = ResourcesManager.CreateGameObject("view/DialogView/DialogType" + type + ".prefab",dialogRoot, false).GetComponent<DialogTypeBase>();
        dialog.Init();
        dialog.Play(handler,this);

        if (handler.arg.playInOrder)
        {
            curDialog = dialog;
        }

        return dialog;
    }

    void OnDestroy()
    {
        UIManager.instance.PendingFGUI(-1);
    }

    protected virtual void OnAllDialogFinish()
    {
        group.SetAllFinish();
        CloseWindow();
    }


    protected virtual void FinishOrSkip()
    {
        if (curDialog == null)
            return;

        curDialog.CompeleteOrSkip();
    }

    protected virtual void FinishDialog()
    {
        if (curDialog != null)
            curDialog.CompleteContent();
    }

    protected virtual void SkipDialog()
    {
        if (curDialog != null)
            curDialog.Skip();
    }
}
