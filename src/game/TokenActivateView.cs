/*
 * Popup that previews the rewards of a token purchase and sends the player to the battle order
 * view. OnOpen appends ten fixed item ids, each with count 0, to rewardList and sizes the list,
 * which then renders them through RewardRender. The go button closes this popup and the discount
 * gift view before opening the battle order view, and clicking the mask only closes the popup.
 */
namespace game
{
    using com.fentavan.mvc;
    using FairyGUI;
    using game.fairy;
    using game.ui.Common;
    using game.ui.Pay;
    using System.Collections.Generic;

    public class TokenActivateView : FairyBaseView<UI_TokenActivateView, object, object>
    {
        private List<NewItemModel> rewardList;
        public static readonly string Name = typeof(TokenActivateView).FullName;

        public TokenActivateView()
        {
            this.rewardList = new List<NewItemModel>();
            base.resPath = "ui/Pay";
            base.lv = MvcConst.View_Lv_2;
            base.layer = MvcConst.Main_Top_Layer;
        }

        public override void Init()
        {
            PayBinder.BindAll();
            base.InitContainer(game.ui.Pay.UI_TokenActivateView.CreateInstance());
            base.container.m_rewardList.itemRenderer = new ListItemRenderer(this.RewardRender);
            base.container.m_mask.onClick.Add(new EventCallback0(this.Close));
            base.container.m_goBtn.onClick.Add(new EventCallback1(this.OnClickGoBtn));
        }

        private void OnClickGoBtn(EventContext context)
        {
            base.Close();
            Mvc.Close(NewDiscountsGiftView.Name, false);
            Mvc.Open(BattleOrderView.Name, null);
        }

        private void RewardRender(int index, GObject item)
        {
            UI_ItemIcon icon = FairyILRObject.Cast<UI_ItemIcon>(item);
            NewItemModel itemModel = this.rewardList[index];
            // With every count at 0, the last argument is false, and the number badge is then
            // hidden explicitly, so only the item icons appear.
            UICommonUtils.SetNewItemIcon(icon, itemModel, itemModel.count, itemModel.count > 0);
            icon.m_numBg.visible = icon.m_num.visible = false;
        }

        public override void OnOpen(object param)
        {
            // Each entry is built from an item id with count 0 and an empty string. The list is
            // filled before numItems is set, because rendering reads rewardList by index.
            this.rewardList.Add(new NewItemModel().SetItemLocalData(2, 0, ""));
            this.rewardList.Add(new NewItemModel().SetItemLocalData(3, 0, ""));
            this.rewardList.Add(new NewItemModel().SetItemLocalData(10, 0, ""));
            this.rewardList.Add(new NewItemModel().SetItemLocalData(0x65, 0, ""));
            this.rewardList.Add(new NewItemModel().SetItemLocalData(710, 0, ""));
            this.rewardList.Add(new NewItemModel().SetItemLocalData(5011, 0, ""));
            this.rewardList.Add(new NewItemModel().SetItemLocalData(5106, 0, ""));
            this.rewardList.Add(new NewItemModel().SetItemLocalData(0x7d2, 0, ""));
            this.rewardList.Add(new NewItemModel().SetItemLocalData(0x7d4, 0, ""));
            this.rewardList.Add(new NewItemModel().SetItemLocalData(711, 0, ""));
            base.container.m_rewardList.numItems = this.rewardList.Count;
        }
    }
}
