/*
 * Drives the buttons of the pray result screen: flipping the drawn cards one by one or all at
 * once, drawing again once or ten times, closing, and a not-enough-items tip that can lead to the
 * shop. Awake wires all buttons, reads pray config row 1 for the one-draw and ten-draw costs,
 * shows those costs, and registers MessageManager query functions that return this object or a
 * button while it is active, otherwise null. The scene calls InitPraySceneComp to mark it ready
 * and DisposePraySceneComp to clear its timer, unregister the queries and destroy the object.
 * SetPrayCount records whether the draw was single or tenfold, which decides how card and again
 * buttons are shown.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using game;
using game.tab;
using game.protocol;
using com.fentavan.mvc;
using Script.core.u3d.tick;

/// <summary>
/// 祈祷场景逻辑的一部分
/// </summary>
public class PraySceneUIRoot : MonoBehaviour, IPraySceneComp
{
    private bool _isInit = false;
    public bool isInit { private set { _isInit = value; } get { return _isInit; } }
    private PraySceneArg arg = null;
    protected RectTransform root = null;                //根节点
    protected Button flipBtn = null;                    //翻牌按钮
    protected Button closeBtn = null;                   //关闭按钮
    protected Button againOneBtn = null;                //再祈祷一次（单次）
    protected Button againTenBtn = null;                //再祈祷一次（多次）
    protected Button closeTipBtn = null;                //关闭提示按钮
    protected Button tipGoBtn = null;                   //提示前往按钮

    private Image onePrayBtnIcon = null;                //单抽按钮图标
    private Image tenPrayBtnIcon = null;                //十连按钮图标
    private Text onePrayCostLabel = null;               //单抽按钮消耗标签
    private Text tenPrayCostLabel = null;               //十连按钮消耗标签
    private GameObject tipsGo = null;                //不足提示
    protected Button[] tenPrayCardBtns = new Button[10];//卡牌按钮，十个
    /// <summary>
    /// With 1, SetPrayCount hides the card buttons; with 10, ChechShowAgainBtn waits until every
    /// card button is hidden.
    /// </summary>
    private int prayCount = 0;//祈祷数量（1或10）

    private PrayBean prayCfg;
    /// <summary>
    /// Timer handle passed to ClearTimer on dispose.
    /// </summary>
    private int tick;
    
    private void Awake()
    {
        this.root = this.transform.FindRectTransform("Canvas/Root");

        Transform bottom = this.root.Find("Bottom");
        Transform top = this.root.Find("Top");
        Transform cardBtns = this.root.Find("CardBtns");

        this.flipBtn = bottom.FindButton("FlopBtn");
        this.flipBtn.onClick.AddListener(this.OnClickFlopBtn);

        this.againOneBtn = bottom.FindButton("AgainOne");
        this.againOneBtn.onClick.AddListener(this.OnClickAgainOneBtn);

        this.againTenBtn = bottom.FindButton("AgainTen");
        this.againTenBtn.onClick.AddListener(this.OnClickAgainTenBtn);

        this.closeBtn = top.FindButton("CloseBtn");
        this.closeBtn.onClick.AddListener(this.OnClickCloseBtn);

        //单抽按钮图标
        onePrayBtnIcon = againOneBtn.transform.FindImage("CostIcon");
        onePrayCostLabel = againOneBtn.transform.FindText("CostVal");

        //十连按钮图标
        tenPrayBtnIcon = againTenBtn.transform.FindImage("CostIcon");
        tenPrayCostLabel = againTenBtn.transform.FindText("CostVal");

        //不足提示
        tipsGo = root.Find("Tip").gameObject;

        //关闭提示按钮
        closeTipBtn = tipsGo.transform.FindButton("CloseBtn");
        closeTipBtn.onClick.AddListener(CloseTips);

        //提示前往按钮
        tipGoBtn = tipsGo.transform.FindButton("GoBtn");
        tipGoBtn.onClick.AddListener(GoShopBtn);
        
        // Only the first entry of one_draw_item and ten_draw_item is read for costs and checks, so
        // both lists need at least one entry.
        this.prayCfg = game.TableManager.getData<PrayBean>("Pray", 1);

        for (int i = 0; i < 10; i++)
        {
            // A separate copy per iteration, so each lambda keeps its own index; capturing i would
            // give every button the final value 10.
            int x = i;
            // The children must be named CardBtn0 to CardBtn9.
            this.tenPrayCardBtns[i] = cardBtns.FindButton("CardBtn" + i);
            this.tenPrayCardBtns[i].onClick.AddListener(() => {
                this.FlipCardByIndex(x);
            });
        }

        // Only called here, so the cost colors reflect item counts at the moment Awake runs.
        ShowPrayExpend();//IconAndCost

        // MessageManager
        MessageManager.AddListenFunc("PraySceneView", this.GetPraySceneView);
        MessageManager.AddListenFunc("PraySceneViewCloseButton", this.GetPraySceneViewCloseButton);
        MessageManager.AddListenFunc("PraySceneViewCallOne", this.GetPraySceneViewCallOne);
        MessageManager.AddListenFunc("PraySceneViewCallTen", this.GetPraySceneViewCallTen);
        MessageManager.AddListenFunc("PraySceneViewOneKeyShow", this.GetPraySceneViewOneKeyShow);
    }

    private object GetPraySceneView(object arg)
    {
        return this;
    }
    private object GetPraySceneViewCloseButton(object arg)
    {
        // activeInHierarchy is false if the button or any parent is inactive, so callers get null
        // whenever the button can't be seen.
        return this.closeBtn.gameObject.activeInHierarchy ? this.closeBtn : null;
    }
    private object GetPraySceneViewCallOne(object arg)
    {
        return this.againOneBtn.gameObject.activeInHierarchy ? this.againOneBtn : null;
    }
    private object GetPraySceneViewCallTen(object arg)
    {
        return this.againTenBtn.gameObject.activeInHierarchy ? this.againTenBtn : null;
    }
    private object GetPraySceneViewOneKeyShow(object arg)
    {
        return this.flipBtn.gameObject.activeInHierarchy ? this.flipBtn : null;
    }

    /// <summary>
    /// 初始化实现场景中的这部分逻辑
    /// </summary>
    /// <param name="scene"></param>
    public void InitPraySceneComp(PrayScene scene)
    {
        this.isInit = true;

        this.AddListeners();
    }

    /// <summary>
    /// 销毁实现场景中的这部分逻辑
    /// </summary>
    public void DisposePraySceneComp()
    {
        // Stops the timer before the queries are removed and the object is destroyed.
        UnityTick.timer.ClearTimer(this.tick);

        // MessageManager
        MessageManager.RemoveListenFunc("PraySceneView");
        MessageManager.RemoveListenFunc("PraySceneViewCloseButton");
        MessageManager.RemoveListenFunc("PraySceneViewCallOne");
        MessageManager.RemoveListenFunc("PraySceneViewCallTen");
        MessageManager.RemoveListenFunc("PraySceneViewOneKeyShow");

        this.RemoveListeners();
        // Destroys the whole GameObject, so nothing may use this component afterwards.
        GameObject.Destroy(this.gameObject);
    }

    /// <summary>
    /// 场景中（场景物件）所有组件初始化完毕事件
    /// </summary>
    public void OnPraySceneAllCompsInitFinish()
    {
        PrayScene.instance.Close();
    }

    /// <summary>
    /// 翻牌按钮点击
    /// </summary>
    private void OnClickFlopBtn()
    {
        // The coroutine runs on this MonoBehaviour, so it keeps flipping even though the flip
        // button is hidden right after.
        StartCoroutine(FlipCardCoroutine());
        this.flipBtn.gameObject.SetActive(false);
    }
    //十张牌翻牌
    private IEnumerator FlipCardCoroutine()
    {
        // Skips cards already flipped by hand; for 7 remaining cards the flips happen at 0, 0.1 …
        // 0.6 s and the coroutine ends at 0.7 s.
        for (int i = 0; i < tenPrayCardBtns.Length; i++)
        {
            if (tenPrayCardBtns[i].gameObject.activeSelf)
            {
                // Hidden before asking the scene to flip, so a later click or pass can't flip the
                // same card twice.
                tenPrayCardBtns[i].gameObject.SetActive(false);
                PrayScene.instance.FlipCardByIndex(i);
                yield return new WaitForSeconds(0.1f);
            }
        }
    }

    /// <summary>
    /// 关闭按钮点击
    /// </summary>
    private void OnClickCloseBtn()
    {
        PrayScene.instance.Close();
    }

    private void GoShopBtn()
    {
        // Closes the pray scene first, then the pray view without the extra flag, then opens the
        // shop.
        PrayScene.instance.Close();
        Mvc.Close(PrayView.Name, false);
        Mvc.Open(ShopView.Name, null);
    }

    /// <summary>
    /// 再祈祷一次（单次）按钮点击
    /// </summary>
    private void OnClickAgainOneBtn()
    {
        // Compares the owned count of the first one-draw item with its required count; for example
        // needing 1 and owning 0 shows the tip and sends no request.
        if(DB.ItemDB.GetCountByTid(prayCfg.one_draw_item[0].id) >= prayCfg.one_draw_item[0].count)
        {
            //继续抽
            SocketRequests.DrawPray(1);
            // Cards are cleared right after the request goes out, without waiting for the reply.
            PrayScene.instance.ClearCard();
        }
        else
        {
            //弹窗
            tipsGo.SetActive(true);
        }
        // The analytics event is sent in both branches, whether or not a draw was requested.
        AnalysisManager.instance.Send("ZH_ZH1C");
    }

    // 关闭不足提示
    private void CloseTips()
    {
        tipsGo.SetActive(false);
    }

    /// <summary>
    /// 再祈祷一次（十次）按钮点击
    /// </summary>
    private void OnClickAgainTenBtn()
    {
        // Same flow as the single draw but checks the ten-draw cost and requests 10.
        if (DB.ItemDB.GetCountByTid(prayCfg.ten_draw_item[0].id) >= prayCfg.ten_draw_item[0].count)
        {
            //继续抽
            SocketRequests.DrawPray(10);
            PrayScene.instance.ClearCard();
        }
        else
        {
            //弹窗
            tipsGo.SetActive(true);
        }
        AnalysisManager.instance.Send("ZH_ZH10CI");
    }

    /// <summary>
    /// 移除监听
    /// </summary>
    private void RemoveListeners()
    {
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    private void AddListeners()
    {
    }

    //设置祈福数量（1或10）
    public void SetPrayCount(int prayCount)
    {
        // Only 1 changes buttons here; any other value is just stored for ChechShowAgainBtn and
        // ShowAgainBtn.
        this.prayCount = prayCount;

        //单抽
        if (prayCount == 1)
        {
            //多抽的
            for (int i = 0; i < tenPrayCardBtns.Length; i++)
            {
                tenPrayCardBtns[i].gameObject.SetActive(false);
            }
            this.flipBtn.gameObject.SetActive(false);
            this.againTenBtn.gameObject.SetActive(true);
            this.againOneBtn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 翻牌
    /// </summary>
    /// <param name="index"></param>
    public void FlipCardByIndex(int index)
    {
        // index must be 0–9 or the array access throws.
        this.tenPrayCardBtns[index].gameObject.SetActive(false);

        PrayScene.instance.FlipCardByIndex(index);

        // Returns while any card is still showing, so the flip button is hidden only after the
        // last card is flipped.
        for (int i = 0; i < tenPrayCardBtns.Length; i++)
        {
            if (tenPrayCardBtns[i].gameObject.activeSelf == true)
                return;
        }

        this.flipBtn.gameObject.SetActive(false);
    }
    //检测是否需要翻牌
    public void ChechShowAgainBtn()
    {
        // For a ten-draw with any card still face down this returns without showing anything;
        // every other count goes straight to ShowAgainBtn.
        if (prayCount == 10)
        {
            //多抽的
            for (int i = 0; i < tenPrayCardBtns.Length; i++)
            {
                if (tenPrayCardBtns[i].gameObject.activeSelf)
                {
                    return;
                }

            }
        }
        ShowAgainBtn();
    }
    /// <summary>
    /// 显示再祈祷一次的相关按钮
    /// </summary>
    public void ShowAgainBtn()
    {
        this.closeBtn.gameObject.SetActive(true);
        this.flipBtn.gameObject.SetActive(false);

        //如果是多抽
        if (prayCount != 1)
        {
            //多抽的
            for (int i = 0; i < tenPrayCardBtns.Length; i++)
            {
                tenPrayCardBtns[i].gameObject.SetActive(false);
            }
        }

        this.againOneBtn.gameObject.SetActive(true);
        this.againTenBtn.gameObject.SetActive(true);
    }

    //显示抽一次消耗和抽十次消耗
    private void ShowPrayExpend()
    {
        // The owned count is a long and the cost an int; the label turns white when affordable and
        // red otherwise.
        long _ItemHaveCount = DB.ItemDB.GetCountByTid(prayCfg.one_draw_item[0].id);
        XQItemBean _DJuJun = TableManager.GetXQItemData(prayCfg.one_draw_item[0].id);
        string iconName = _DJuJun.icon;
        onePrayBtnIcon.SetSprite("atlas_items", iconName);
        onePrayCostLabel.text = prayCfg.one_draw_item[0].count.ToString();
        if (_ItemHaveCount >= prayCfg.one_draw_item[0].count)
            onePrayCostLabel.color = Color.white;
        else
            onePrayCostLabel.color = Color.red;


        // The ten-draw cost is handled the same way from ten_draw_item's first entry.
        long _ItemHaveCount2 = DB.ItemDB.GetCountByTid(prayCfg.ten_draw_item[0].id);
        XQItemBean _DJuJun2 = TableManager.GetXQItemData(prayCfg.ten_draw_item[0].id);
        string iconName2 = _DJuJun2.icon;
        tenPrayBtnIcon.SetSprite("atlas_items", iconName2);
        tenPrayCostLabel.text = prayCfg.ten_draw_item[0].count.ToString();
        if (_ItemHaveCount2 >= prayCfg.ten_draw_item[0].count)
            tenPrayCostLabel.color = Color.white;
        else
            tenPrayCostLabel.color = Color.red;
    }
}
