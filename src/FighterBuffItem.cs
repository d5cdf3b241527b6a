using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// 单位状态
/// </summary>
[Hotfix]
public class FighterBuffItem : MonoBehaviour
{
    /// <summary>
    /// buff图标
    /// </summary>
    private Image img;
    /// <summary>
    /// buff剩余回合数
    /// </summary>
    private Text remain;

    /// <summary>
    /// buff唯一id
    /// </summary>
    private int uid;
    /// <summary>
    /// 目标战士唯一id
    /// </summary>
    private int fighterID;

    /// <summary>
    /// 组件初始化：加载按钮、文本信息等
    /// </summary>
    private void Awake()
    {
        img = this.transform.FindImage("logo");
        remain = this.transform.FindText("remain");
    }

    /// <summary>
    /// 设置buff数据信息
    /// </summary>
    /// <param name="info"></param>
    public void SetData(FightBuffInfo info)
    {
        this.uid = info.uid;
        this.fighterID = info.target;
        var buffData = game.TableManager.GetXqSkillBufferData(info.sid);
        if (buffData == null)
            return;

        // A missing config returns above, keeping the previous icon and count.
        img.SetSprite("atlas_buff_icon", buffData.icon, false);

        // Prefabs without a "remain" text show only the icon.
        if (remain == null)
            return;
        remain.text = info.remain.ToString();
    }

    /// <summary>
    /// 仅刷新剩余回合数
    /// </summary>
    public virtual void Refresh()
    {
        // Looks up the buff again by the stored target and uid, so the shown count follows the
        // current data.
        var buffInfo = FightScene.instance.fightData.GetFighter(fighterID).buffComp.GetBuff(uid);
        this.SetData(buffInfo);
    }
}
