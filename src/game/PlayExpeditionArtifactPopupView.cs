/*
 * Asks the player to confirm activating an expedition artifact, described by a pushed server
 * message passed in as the open parameter. OnOpen keeps that message in response and the skill row
 * for its tableId in cfg. The description prefers the row for effectValue and falls back to cfg,
 * while the cost list always comes from cfg.consume. Confirm checks each cost against the bag
 * before sending ActivateArtifact with the slot index. The S_ActivateArtifact handler then closes
 * the popup and shows the matching tips text.
 */
using game.constant;
using game.fairy;
using game.protocol;
using game.proto;
using game.ui.Common;
using FairyGUI;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.tab;
using game.ui.PlayExpeditionArtifactPopup;

namespace game
{
    public class PlayExpeditionArtifactPopupView : FairyBaseView<UI_PlayExpeditionArtifactPopupView, PlayExpeditionDB, object>
    {
        public static readonly string Name = typeof(PlayExpeditionArtifactPopupView).FullName;

        public PlayExpeditionArtifactPopupView()
        {
            resPath = "ui/PlayExpeditionArtifactPopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            PlayExpeditionArtifactPopupBinder.BindAll();
            InitContainer(UI_PlayExpeditionArtifactPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);

            container.m_costItems.itemRenderer = ItemRenderer;
        }

        public override void OnOpen(object param)
        {
            response = (PushExpeditionArtifactResponse) param;
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_cancelBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_confirmBtn.onClick, OnClickConfirmBtn);
            onCmd(CmdConst.S_ActivateArtifact, ActivateArtifact);

            //给界面赋值
            cfg = TableManager.GetExpeditionSkillData(response.tableId);
            var cfgs = TableManager.GetExpeditionSkillData(response.effectValue);
            if (cfgs != null)
            {
                // Every capital N in the text is replaced, so "+N" with attrValue 5 reads "+5".
                container.m_content.text = "[color=#491407]神器：[/color]" + cfgs.txt.Replace("N", response.attrValue.ToString());
            }
            else
            {
                container.m_content.text = "[color=#491407]神器：[/color]" + cfg.txt.Replace("N", response.attrValue.ToString());
            }

            container.m_costItems.numItems = cfg.consume.Count;
        }

        private PushExpeditionArtifactResponse response;
        private ExpeditionSkillBean cfg;

        private void ActivateArtifact(object data)
        {
            // The reply body is not used; only its arrival matters. The tips use the same choice
            // as the description: the effectValue row first, then the tableId row.
            _ = (ActivateArtifactResponse) data;
            var cfgs = TableManager.GetExpeditionSkillData(response.effectValue);
            var tips = cfgs == null ? (cfg.tips ?? "").Replace("N", response.attrValue.ToString()) : (cfgs.tips ?? "").Replace("N", response.attrValue.ToString());

            Close();
            Mvc.Open(MessagePopupView.Name, tips);
        }

        private void ItemRenderer(int index, GObject item)
        {
            var ui = item.Cast<UI_BagItem2>();
            var cost = cfg.consume[index];

            var element = TableManager.GetExpeditionElementData(cost.id);

            // A cost whose element id has no table row is hidden rather than shown as unknown.
            if (element == null)
            {
                ui.visible = false;
            }
            else
            {
                ui.visible = true;
                UICommonUtils.SetPropsIcon(ui, element.ect, cost.num);
                // Shows owned over required, such as 3/5 when the bag holds 3 and 5 are needed;
                // the count is looked up by the element's ect item id, not by the cost id.
                ui.m_itemNum.text = $"{DB.BagDB.GetAmountByTID(element.ect)}/{cost.num}";
            }

        }

        private void OnClickConfirmBtn(EventContext context)
        {
            // Stops at the first cost the bag cannot cover and names that item; costs with no
            // element row are not checked.
            for (var i = 0; i < cfg.consume.Count; i++)
            {
                var cost = cfg.consume[i];
                var element = TableManager.GetExpeditionElementData(cost.id);
                if (element != null && DB.BagDB.GetAmountByTID(element.ect) < cost.num)
                {
                    var ect = TableManager.GetItemData(element.ect);

                    Mvc.Open(MessagePopupView.Name, ect == null ? "???不足。" : $"{ect.name}不足。");
                    return;
                }
            }
            
            // Reached only when every checked cost is covered.
            SocketRequests.ActivateArtifact(response.index);
            GameLog.LiInfo($"激活神器, 格子下标{response.index}");
        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }
    }
}
