/*
 * A confirmation popup for spending an item to buy one more challenge attempt. The opener passes
 * an Arg through Mvc.Open, and OnOpen reads from it the item id, count and callback to fill the
 * message text, count label and icon. Confirm checks the bag amount first and runs the callback
 * only when enough items are held.
 */
using System;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.ui.BuyWarWandPopup;

namespace game
{
public class PlayExpeditionAddCountPopupView : FairyBaseView<UI_BuyWarWandPopupView, PlayExpeditionDB, PlayExpeditionModule>
{
    /// <summary>
    /// Parameter object for Mvc.Open; OnOpen casts the param straight to this type, so any other
    /// type or null fails there.
    /// </summary>
    public class Arg
    {
        public Action callback;
        public int costItemTid;
        public int costItemCount;
    }

    public static readonly string Name = typeof(PlayExpeditionAddCountPopupView).FullName;
    public PlayExpeditionAddCountPopupView()
    {
        resPath = "ui/BuyWarWandPopup";
        layer = MvcConst.Windows_Layer;
        lv = MvcConst.View_Lv_2;
    }
    
    public override void Init()
    {
        BuyWarWandPopupBinder.BindAll();
        InitContainer(UI_BuyWarWandPopupView.CreateInstance());

        showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
    }
    
    public override void OnOpen(object param)
    {
        arg = (Arg)param;
        
        OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
        OnClick(container.m_confirmBtn.onClick, Confirm);

        var tabData = TableManager.GetItemData(arg.costItemTid);
        // If the item table has no row for costItemTid, the name shows as question marks but the
        // count is still shown.
        container.m_content.text =
            tabData == null
                ? $"增加1次挑战次数需要需要消耗???x{arg.costItemCount}，是否继续？"
                : $"增加1次挑战次数需要需要消耗{tabData.name}{arg.costItemCount}，是否继续？";
        container.m_costItemCount.text = arg.costItemCount.ToString();
        container.m_costItemIron.url = UICommonUtils.GetProperty32X32Url(arg.costItemTid);
    }
    
    
    private void OnClickCloseBtn(EventContext context)
    {
        Close();
    }
    
    private void Confirm(EventContext context)
    {
        // Too few items, for example 1 held against 2 needed, shows a message and leaves the popup
        // open without running the callback.
        if (DB.BagDB.GetAmountByTID(arg.costItemTid) < arg.costItemCount)
        {
            Mvc.Open(MessagePopupView.Name, "数量不足。");
            return;
        } 
        // A null callback is skipped, but the popup still closes.
        arg.callback?.Invoke();
        Close();
    }

    private Arg arg;

}
}
