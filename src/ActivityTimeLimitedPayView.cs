/*
 * Shows the reward list for one pay activity entry. Init finds the pay button and reward list and
 * wires them to a shared list controller. Refresh looks up the activity by the id it is given and
 * refills that controller.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 限时活动 每档充值活动商品迹象
/// </summary>
public class ActivityTimeLimitedPayView : UIViewBase
{
    Button payButton;//抢购
    UIListView rewardListView;
    /// <summary>
    /// The list view reads its items through this controller, so Refresh changes only the
    /// controller's contents.
    /// </summary>
    CommonListViewCtrl listCtrl = new CommonListViewCtrl();

    public override void Init(object arg)
    {
        base.Init(arg);

        var root = transform.Find("Root");

        payButton = root.FindButton("Pay");
        rewardListView = root.Find<UIListView>("Items/UIListView");

        payButton.onClick.AddListener(OnClickPay);

        rewardListView.SetItemType<CommonItem>();
        rewardListView.SetCtrl(listCtrl);
    }

    void OnClickPay()
    {
        
    }

    public override void Refresh(object arg)
    {
        base.Refresh(arg);
        // The arg must be a boxed int; any other type throws at this cast.
        var payActivityBean = game.TableManager.GetPayActivityData((int)arg);
        // Both controller and list are cleared first, so repeated refreshes replace the rewards
        // rather than append to them.
        listCtrl.Clear();
        rewardListView.Clear();
        for (int i = 0; i < payActivityBean.reward.Count; i++)
        {
            game.tab.PayActivityRewardBean bean = payActivityBean.reward[i];
            // The reward amount is cast to int, so any fractional part is dropped.
            listCtrl.Add(new ItemDataCommon(bean.Id, (int)bean.amount, null));
        }
    }
}
