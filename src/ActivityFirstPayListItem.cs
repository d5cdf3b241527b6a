/*
 * Shows one day's first-purchase rewards as a list of common items with vertical scrolling turned
 * off. Init looks up the day label and the list view once and binds the list to a controller owned
 * by this item. Refresh then clears both the list and the controller, writes the day label, and
 * fills the controller from the awards of first-pay table row 1 that match the day.
 */
using UnityEngine;
using UnityEngine.UI;
using game;
using game.tab;

/// <summary>
/// 首充奖励列表项逻辑
/// </summary>
public class ActivityFirstPayListItem : UIItemBase
{
    private Text dayText;
    private UIListView list;
    CommonListViewCtrl ctrl = new CommonListViewCtrl();

    public override void Init(object arg)
    {
        base.Init(arg);

        dayText = transform.FindText("Root/Day/Text");
        list = transform.Find<UIListView>("Root/UIListView");
        list.SetItemType<CommonItem>();
        list.SetCtrl(ctrl,false);
        (list.scroll as ScrollViewOrthogonal).canV = false;
    }

    public override void Refresh(object arg)
    {
        base.Refresh(arg);
        list.Clear();
        ctrl.Clear();

        // The argument must be a boxed int; only days 1, 2 and 3 add rewards, so any other day
        // leaves the list empty with just the label changed.
        int day = (int)arg;
        dayText.text = "第" + day + "天";
        FirstPayBean firstPay = TableManager.GetFirstPayData(1);
        if (day == 1)
        {
            for (int i = 0; i < firstPay.awrd01.Count; i++)
            {
                FirstPayAwrd01Bean award_serivce = firstPay.awrd01[i];
                ctrl.Add(new ItemDataCommon(award_serivce.itemId, award_serivce.amount));
            }
        }

        if (day == 2)
        {
            for (int i = 0; i < firstPay.awrd02.Count; i++)
            {
                FirstPayAwrd02Bean award_serivce = firstPay.awrd02[i];
                ctrl.Add(new ItemDataCommon(award_serivce.itemId, award_serivce.amount));
            }

        }

        if (day == 3)
        {

            for (int i = 0; i < firstPay.awrd03.Count; i++)
            {
                FirstPayAwrd03Bean award_serivce = firstPay.awrd03[i];
                ctrl.Add(new ItemDataCommon(award_serivce.itemId, award_serivce.amount));
            }

        }

    }
}
