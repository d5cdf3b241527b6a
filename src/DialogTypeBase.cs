/*
 * Base component for one on-screen dialog line. Init must run first to find the UI parts. Play
 * then binds a DialogHandler and the DialogView, holds a pending on the view, and starts a
 * coroutine that types the text. A background click first completes the typing and then skips.
 * Each Update advances the local pending group and self-destructs once the handler is disposed.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public abstract class DialogTypeBase : MonoBehaviour
{
    protected DialogHandler handler;
    protected DialogView view;

    protected PendingGroup pendingGroup;
    protected RectTransform root;
    protected RectTransform contentRoot;
    protected Button bgButton;
    protected Text contentText;
    protected Text titleText;

    protected string endContent;
    protected PendingBase playTextPending;
    protected Tweener playContentTweener;
    protected PendingBase viewPending;

    protected DialogTypeBase()
    {
        // Created in the constructor so the group exists before Update or Play use it.
        pendingGroup = new PendingGroup();
    }

    public virtual void Init()
    {
        root = transform.FindRectTransform("Root");
        contentRoot = root.FindRectTransform("Content");
        contentText = contentRoot.FindText("Text");
        bgButton = transform.FindButton("Bg");

        bgButton.onClick.AddListener(OnClickDialogTypeBg);

        // These hooks let subclasses find extra parts. By default only the title text is looked
        // up.
        InitTile();
        InitLogo();
        InitChoose();
    }

    protected virtual void InitTile()
    {
        titleText = root.FindText("Title/Text");
    }

    protected virtual void InitLogo()
    {
    }

    protected virtual void InitChoose()
    {
    }

    void Update()
    {
        pendingGroup.UpdatePending(Time.deltaTime);

        // Disposing the handler from outside is how other code closes this dialog.
        if (handler.disposed)
            Dispose();
    }

    public virtual void Play(DialogHandler handler, DialogView view)
    {
        this.handler = handler;
        this.view = view;
        this.handler.SetStart();

        // This pending keeps the view waiting on this dialog until Dispose ends it.
        viewPending = view.pendingGroup.AddPending(handler.GetPendingTime());

        StartCoroutine(PlayNow());
        string animName;
        // The first handler (index 0) runs the child animations named "DialogGroup"; later ones
        // run those named "DialogType".
        if (handler.index == 0)
            animName = "DialogGroup";
        else
            animName = "DialogType";

        var anms = GetComponentsInChildren<DOAnmBase>();
        foreach (var anm in anms)
        {
            if (anm.animName == animName)
                anm.DO();
        }
    }

    protected virtual IEnumerator PlayNow()
    {
        var data = game.TableManager.GetDiaLogueData(handler.dialogId);
        if (data == null || string.IsNullOrEmpty(data.saytxt))
        {
            // A missing row or empty text shows an error message with the id instead.
            ShowText("请检查配置表,此段对话不存在 id = " + handler.dialogId, 1);
        }
        else
        {
            SetOtherInfo(data);
            // The placeholder token in the configured text is replaced with the player's name.
            ShowText( data.saytxt.Replace("玩家名字", game.DB.MainDB.playerInfoStruct.name), 1);
            Debug.Log(game.DB.MainDB.playerInfoStruct.name);
        }

        // Content is marked complete only after the coroutine resumes from the pending group,
        // which holds the typing pending.
        yield return pendingGroup.Pending();

        handler.SetContentComplete(true);

    }

    protected virtual void SetOtherInfo(game.tab.DiaLogueBean bean)
    {
        // A numeric name is a role id whose name becomes the title. An unknown id leaves the title
        // unchanged, and a non-numeric name is shown as it is.
        var id = XString.ToInt(bean.name,-1);
        if(id!=-1)
        {
            var role = game.TableManager.GetXqHeroRoleData(id);
            if( role != null)
            {
                titleText.text = role.name;
            }

        }else
        {
            titleText.text = bean.name;
        }

    }

    protected virtual void ShowText(string endText, float time = 0.5f)
    {

        if (endText == null) return;

        // Typing time follows the character count, less 23 characters when a color tag is present.
        // For example, a 33-character tagged string counts as 10.
        int length = endText.Length;

        //去除富文本影响
        if (endText.Contains("=#"))
            length -= "<color=#ffffff></color>".Length;
        // Uses 0.1 s per character with a cap of 2 s. For example, 10 characters take 1 s, and 30
        // characters are capped at 2 s.
        float realTime =Mathf.Min(2, length * 0.1f);
        endContent = endText;
        contentText.text = "";
        playContentTweener = contentText.DOText(endText ,realTime).SetEase(Ease.Linear);
        // The extra 0.01 s keeps the pending alive until just after the tween ends.
        playTextPending = pendingGroup.AddPending(realTime + 0.01f);
    }

    protected virtual void ShowInfo()
    {
        var config = game.TableManager.GetDiaLogueData(handler.dialogId);
        if (config == null) return;

        RefreshHeroLogo(config);
        RefreshTile(config);
        RefreshChoose(config);
    }

    protected virtual void RefreshHeroLogo(game.tab.DiaLogueBean config)
    {
    }

    protected virtual void RefreshTile(game.tab.DiaLogueBean config)
    {
        if (titleText == null)
            return;

        // Unlike SetOtherInfo, this falls back to the raw name when no role matches.
        var role = game.TableManager.GetXqHeroRoleData(XString.ToInt(config.name, -1));
        if (role == null)
        {
            titleText.text = config.name;
            return;
        }
        titleText.text = role.name;
    }

    protected virtual void RefreshChoose(game.tab.DiaLogueBean config)
    {
    }

    protected virtual void OnClickDialogTypeBg()
    {
        CompeleteOrSkip();
    }

    /// <summary>
    /// Stops the typing tween, shows the full text, and ends the typing pending, so a later click
    /// goes to Skip.
    /// </summary>
    public virtual void CompleteContent()
    {
        if (playContentTweener != null)
        {
            playContentTweener.Kill();
            playContentTweener = null;
        }

        contentText.text = endContent;

        if (playTextPending != null)
            playTextPending.SetDead();
        handler.SetContentComplete(true);
    }

    public virtual void Skip()
    {
        handler.SetFinish();
        Dispose();
    }

    /// <summary>
    /// The first click completes the text, and a click after that finishes and destroys the dialog.
    /// </summary>
    public virtual void CompeleteOrSkip()
    {
        if (!handler.isContentComplete)
        {
            CompleteContent();
            return;
        }
        Skip();
    }

    public virtual void Dispose()
    {
        // Ending the view pending after Destroy still runs in this call, because Unity destroys
        // the object later in the frame.
        Destroy(gameObject);

        if (viewPending != null)
            viewPending.SetDead();
    }
}
