/*
 * Shows a confirmation popup for selling the selected bag items. OnOpen takes the server's preview
 * response, writes the item count into the prompt and fills the reward list, whose rows
 * RewardRender draws from rewardList by index. Pressing confirm sends the sell request with the
 * bag ids and type taken from the same stored response.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.proto;

namespace game
{
    public class SellAffirmView : FairyBaseView<ui.SellAffirm.UI_SellAffirmView, object, object>
    {
        /// <summary>
        /// Set only in OnOpen; the confirm handler reads it, so confirming relies on OnOpen having
        /// run first.
        /// </summary>
        private ShowSellAcquireResponse _response;
        public static readonly string Name = typeof(SellAffirmView).FullName;
        private List<SellAcquireStruct> rewardList = new List<SellAcquireStruct>();
        
        public SellAffirmView()
        {
            this.resPath = "ui/SellAffirm";
            this.lv = MvcConst.View_Lv_3;
            this.layer = MvcConst.Top_Layer;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            ui.SellAffirm.SellAffirmBinder.BindAll();
            InitContainer(ui.SellAffirm.UI_SellAffirmView.CreateInstance());

            showBgMask();
            container.m_rewardList.itemRenderer = RewardRender;
            container.m_confirmBtn.onClick.Add(OnClickConfirmBtn);
            container.m_closeBtn.onClick.Add(Close);
        }

        private void OnClickConfirmBtn(EventContext context)
        {
            SocketRequests.StartSellAcquire(_response.bagIds, _response.type);
        }
        
        private void RewardRender(int index, GObject item)
        {
            var itemView = item.Cast<ui.Common.UI_RewardItem>();
            var reward = rewardList[index];
            var newItemModel = new NewItemModel().SetItemLocalData(reward.itemId, reward.itemAmount);
            UICommonUtils.SetRewardItem(itemView, newItemModel);
        }

        public override void OnOpen(object param)
        {
            _response = (ShowSellAcquireResponse) param;
            container.m_content.text = string.Format($"确认出售选中的{_response.bagIds.Length}件道具,获得以下奖励？");
            // The field is replaced with the response's own list before numItems is set, because
            // setting numItems renders rows that index into rewardList.
            rewardList = _response.list;
            container.m_rewardList.numItems = rewardList.Count;
        }
    }
}
