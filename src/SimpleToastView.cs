/*
 * Shows toast texts or effects in one window that closes itself when the waiting ends. Init
 * registers a one-second wait and starts Des. Each Refresh clones the Root template with the text,
 * or spawns an effect under EffectRoot, and registers another two-second wait with the
 * PendingGroup that Des waits on before closing.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SimpleToastView : UIViewBase {

    PendingGroup pending = new PendingGroup();

    private Transform prefab;

    private Transform effectParent;

    public override void Init(object arg) {
        base.Init(arg);

        pending.AddPending(1f);

        prefab = this.transform.Find("Root");

        effectParent = this.transform.Find("EffectRoot");

        StartCoroutine(Des());
    }

    public override void Refresh(object arg) {
        base.Refresh(arg);

        //支持特效传入，格式如下: Effect|XXXX,后面的字符为特效名称
        if (arg.ToString().StartsWith("Effect")) {
            // For "Effect|Name" the text after the first '|' is used, giving effect/Name.prefab.
            // With no '|', IndexOf returns -1 and the whole string is taken.
            PlayEffect(arg.ToString().Substring(arg.ToString().IndexOf('|') + 1));
            return;
        }

        var newTip = UnityEngine.Object.Instantiate(prefab, this.transform, false);
        newTip.gameObject.SetActive(true);
        newTip.FindText("Tip").text = arg.ToString();

        pending.AddPending(2f);
    }

    private void PlayEffect(string name) {
        ResourcesManager.CreateGameObject("effect/" + name + ".prefab", effectParent, false);

        pending.AddPending(2f);
    }

    IEnumerator Des() {
        yield return pending.Pending();

        CloseWindow();
    }

    #region Hotfix
    void _H_base_Init(object P0) {base.Init(P0);}
    void _H_base_Refresh(object P0) {base.Refresh(P0);}
    #endregion
}
