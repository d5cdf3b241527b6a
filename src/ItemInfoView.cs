/*
 * Shows an item detail popup. Refresh moves the root to the screen position in its Arg and fills a
 * CommonItem with the item's id, amount and bag id. Init subscribes to EasyTouch touch-up and
 * OnDestroy unsubscribes; any touch-up closes the window.
 */
using HedgehogTeam.EasyTouch;
using UnityEngine;
using XLua;
using RectTransform = UnityEngine.RectTransform;
using Transform = UnityEngine.Transform;

[Hotfix]
[XCharacter("物品的详细信息页面")]
public class ItemInfoView : UIViewBase
{
    private RectTransform RewardUI;                                                 //提示信息的 UI
    private RectTransform root;
    #region 生命周期函数
    /// <summary>
    /// 生命周期函数，打开窗口函数
    /// </summary>
    public static void Open(Arg arg)
    {
        UIConst.ItemInfoWindow.Show(arg);
    }

    /// <summary>
    /// 生命周期函数，进场触发的函数
    /// </summary>
    /// <param name="arg">这个界面没有传参</param>
    public override void Init(object arg)
    {
        base.Init(arg);
        root = transform.FindRectTransform("Root");
        RewardUI = root.FindRectTransform("RewardItem");

        // The event is static, so the matching removal in OnDestroy is needed to stop this handler
        // running after the view is destroyed.
        EasyTouch.On_TouchUp += OnTouchUp;
    }

    /// <summary>
    /// 当物体被销毁的时候Unity会自动调用这个方法
    /// 这里用来取消监听器
    /// </summary>
    void OnDestroy()
    {
        EasyTouch.On_TouchUp -= OnTouchUp;
    }

    private void OnTouchUp(Gesture gesture)
    {
        UIConst.ItemInfoWindow.Close();
    }

    /// <summary>
    /// 生命周期函数，刷新窗口的显示
    /// </summary>
    /// <param name="arg">界面的传参</param>
    public override void Refresh(object arg)
    {
        // Arg must be non-null with a model set; pos is copied into anchoredPosition with z left
        // at zero.
        Arg def = arg as Arg;
        game.GameLog.CaoInfo1("坐标：" + def.pos);
        root.anchoredPosition = new Vector3(def.pos.x, def.pos.y);

        ItemDataCommon common = new ItemDataCommon(new game.proto.ItemStruct()
        {
            itemId = def.model.tid,
            itemAmount = def.model.count,
            bagId = def.model.uid,
        });
        // Reuses the CommonItem on the object, adding it only on the first refresh.
        var item = RewardUI.gameObject.GetComponent<CommonItem>();
        if (item == null)
        {
            item = RewardUI.gameObject.AddComponent<CommonItem>();
            item.Init(null);
        }
        item.Refresh(common);
        // Hidden after Refresh so the amount given to the item is not displayed.
        item.countText.gameObject.SetActive(false);
    }
    #endregion

    #region arg
    public class Arg
    {
        //在屏幕中的位置
        public Vector2 pos;
        //道具的存储信息
        public game.NewItemModel model;
    }
    #endregion
}
