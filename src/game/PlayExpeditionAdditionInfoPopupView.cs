/*
 * Shows expedition attribute bonuses in a two-tab popup, and both tabs are filled from the same
 * server reply. Opening the popup sends GetAttributeInfo with 1, and each tab change sends the
 * selected index plus one. The S_GetAttributeInfo handler stores the reply in response. On tab 0
 * it sets the list count, so ItemRenderer draws one row per attribute; on any other tab it joins
 * every line into one text field. Both paths turn an attribute into text the same way, through its
 * bonus table row and that row's attribute unit.
 */
using FairyGUI;
using game.constant;
using game.fairy;
using game.module.common;
using game.protocol;
using game.proto;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.tab;
using game.ui.PlayExpeditionAdditionInfoPopup;

namespace game
{
    public class PlayExpeditionAdditionInfoPopupView : FairyBaseView<UI_PlayExpeditionAdditionInfoPopupView, PlayExpeditionDB, object>
    {
        public static readonly string Name = typeof(PlayExpeditionAdditionInfoPopupView).FullName;

        public PlayExpeditionAdditionInfoPopupView()
        {
            resPath = "ui/PlayExpeditionAdditionInfoPopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            PlayExpeditionAdditionInfoPopupBinder.BindAll();
            InitContainer(UI_PlayExpeditionAdditionInfoPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);

            // A tab change only sends a new request; the text is redrawn when the reply arrives.
            container.m_tab.onChanged.Add(OnChangeTab);
            container.m_totalAttr.itemRenderer = ItemRenderer;
        }

        public override void OnOpen(object param)
        {
            //刷新界面
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_confirmBtn.onClick, OnClickCloseBtn);
            onCmd(CmdConst.S_GetAttributeInfo, GetAttributeInfo);

            // Sends argument 1, which is what OnChangeTab would send for tab 0, the tab shown
            // first.
            SocketRequests.GetAttributeInfo(1);
        }

        /// <summary>
        /// Holds the latest reply. ItemRenderer reads it by row index, so it must be assigned
        /// before numItems changes.
        /// </summary>
        private GetAttributeInfoResponse response;

        private void ItemRenderer(int index, GObject item)
        {
            ExpeditionAttributeStruct info = response.attributes[index];
            var ui = item.Cast<UI_AttrTextItem>();

            // A bonus id with no table row still gets a row, shown as ??? followed by the raw
            // value.
            var pvfs = TableManager.GetExpeditionArrbonusData(info.attributeId);
            if (pvfs == null)
            {
                ui.m_content.text = $"???{info.attributeValue}";
            }
            else
            {
                var attr = TableManager.GetAttrData(pvfs.attr);
                // For a percent unit, P0 multiplies by 100 and rounds to a whole percent, so 0.15
                // fills {value=} as 15%; other units insert the raw number.
                if (attr != null && attr.unit == "%")
                {
                    ui.m_content.text = (pvfs.text ?? "").Replace("{value=}", $"{info.attributeValue:P0}");
                }
                else
                {
                    ui.m_content.text = (pvfs.text ?? "").Replace("{value=}", info.attributeValue.ToString());
                }
            }

            ui.m_content.SetVar("value", info.attributeValue.ToString()).FlushVars();
        }

        private void OnChangeTab()
        {
            // Tab 0 asks with 1, tab 1 with 2, and so on.
            SocketRequests.GetAttributeInfo(container.m_tab.selectedIndex + 1);
        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }

        #region 通讯
        
        #region Response

        private void GetAttributeInfo(object arg)
        {
            response = (GetAttributeInfoResponse) arg;

            // The reply is laid out by the tab selected when it arrives, not by the tab that sent
            // the request.
            if (container.m_tab.selectedIndex == 0)
            {
                container.m_totalAttr.numItems = response.attributes.Count;
                // This shows the number of attributes, not the sum of their values.
                container.m_totalCount.text = $"总计:{response.attributes.Count}";
            }
            else
            {
                // Every attribute line ends with a newline, including the last; a null table text
                // still adds an empty line.
                var sb = "";
                for (var i = 0; i < response.attributes.Count; i++)
                {
                    ExpeditionAttributeStruct info = response.attributes[i];

                    var pvfs = TableManager.GetExpeditionArrbonusData(info.attributeId);
                    if (pvfs == null)
                    {
                        sb += $"???{info.attributeValue}\n";
                    }
                    else
                    {
                        var attr = TableManager.GetAttrData(pvfs.attr);
                        if (attr != null && attr.unit == "%")
                        {
                            sb += (pvfs.text + "\n").Replace("{value=}", $"{info.attributeValue:P0}");
                        }
                        else
                        {
                            sb += (pvfs.text + "\n").Replace("{value=}", info.attributeValue.ToString());
                        }
                    }
                }

                container.m_detailAttr.m_content.text = sb;
            }
        }
        #endregion

        #endregion

    }
}
