/*
 * Shows a server-pushed set of expedition attribute bonuses in a list and lets the player pick
 * one. OnOpen stores the PushExpeditionAttrResponse and sizes the list from its attributes array,
 * and ItemRenderer then fills each row from the bonus and attribute tables. A row's button sends
 * the chosen attribute ID to the server. The S_ChoiceAttribute reply shows a success message and
 * closes the popup.
 */
using System;
using UnityEngine;
using game.constant;
using game.fairy;
using game.ui.PlayExpeditionSelectItemPopup;
using FairyGUI;
using com.fentavan.net.socket;
using System.Linq;
using game.protocol;
using game.proto;
using game.tab;
using com.fentavan.mvc;
using game.ui.Common;

namespace game
{
    public class PlayExpeditionSelectAttrPopupView : FairyBaseView<UI_PlayExpeditionSelectItemPopupView, PlayExpeditionDB, object>
    {
        public static readonly string Name = typeof(PlayExpeditionSelectAttrPopupView).FullName;

        /// <summary>
        /// Set in OnOpen from the open parameter before the list is sized, because ItemRenderer
        /// reads it for every row it draws.
        /// </summary>
        private PushExpeditionAttrResponse response;

        public PlayExpeditionSelectAttrPopupView() : base()
        {
            resPath = "ui/PlayExpeditionSelectItemPopup";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            PlayExpeditionSelectItemPopupBinder.BindAll();
            InitContainer(UI_PlayExpeditionSelectItemPopupView.CreateInstance());
            this.showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_list.itemRenderer = ItemRenderer;
        }

        private void ItemRenderer(int index, GObject item)
        {
            UI_Item uiItem = item.Cast<UI_Item>();
            int attributeID = response.attributes[index];
            UI_AttrItem uiAttr = uiItem.m_attrIcon.Cast<UI_AttrItem>();
            ExpeditionArrbonusBean bean = TableManager.GetExpeditionArrbonusData(attributeID);
            if(bean == null)
            {
                uiItem.m_itemName.text = "???";
                uiAttr.m_icon.url = "";
                uiAttr.m_frame.url = "";
            }
            else
            {
                uiAttr.m_icon.url = "icons/talentTree/" + bean.icon;
                uiAttr.m_frame.url = UICommonUtils.GetEquipFrameUrl(bean.quality);
                AttrBean attrData = TableManager.GetAttrData(bean.attr);
                if(attrData == null)
                {
                    uiItem.m_itemName.text = "???";
                }
                else if(attrData.unit == "%")
                {
                    // P0 formats value as a whole-number percentage, e.g. 0.05 becomes about 5%
                    // (spacing and symbol follow the current culture); other units print value as
                    // it is.
                    uiItem.m_itemName.text = bean.text.Replace("{value=}", string.Format("{0:P0}", bean.value));
                }
                else
                {
                    uiItem.m_itemName.text = bean.text.Replace("{value=}", string.Format("{0}", bean.value));
                }
            }   
            uiItem.m_type.selectedIndex = 1;
            uiItem.m_buyBtn.title = "选择";
            // The attribute ID rides on the button so the shared click handler knows which row was
            // pressed; Set replaces earlier handlers, which matters because list rows are reused.
            uiItem.m_buyBtn.data = attributeID;
            uiItem.m_buyBtn.onClick.Set(OnClickBuyBtn);
        }

        private void OnClickBuyBtn(EventContext context)
        {
            SocketRequests.ChoiceAttribute((int)((GObject)context.sender).data);
            GameLog.LiInfo("点击了选择");
        }

        public override void OnOpen(object param)
        {
            this.response = (PushExpeditionAttrResponse)param;
            container.m_title.text = "属性加成";
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            onCmd(CmdConst.S_ChoiceAttribute, ChoiceAttribute);
            container.m_list.numItems = this.response.attributes.Length;
            // The close button is wired but hidden, which leaves the S_ChoiceAttribute reply as
            // the path by which this popup closes itself after a choice.
            container.m_closeBtn.visible = false;
        }

        private void ChoiceAttribute(object data)
        {
            Mvc.Open(MessagePopupView.Name, "选择成功");
            Close();
        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }
    }
}
