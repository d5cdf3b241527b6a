/*
 * Lists the expedition bag log as one row per key, each row showing all lines stored under that
 * key. OnOpen takes the dictionary from selfDB.GetBagData and copies its keys into an array, so
 * each row index maps to one key. It then sets the row count, which makes the list call
 * ItemRenderer for each row.
 */
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using game.constant;
using game.fairy;
using game.protocol;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.ui.PlayExpeditionBagPopup;

namespace game
{
    public class PlayExpeditionBagPopupView : FairyBaseView<UI_PlayExpeditionBagPopupView, PlayExpeditionDB, object>
    {
        public static readonly string Name = typeof(PlayExpeditionBagPopupView).FullName;

        public PlayExpeditionBagPopupView()
        {
            resPath = "ui/PlayExpeditionBagPopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            PlayExpeditionBagPopupBinder.BindAll();
            InitContainer(UI_PlayExpeditionBagPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);

            container.m_list.itemRenderer = ItemRenderer;
        }

        private void ItemRenderer(int index, GObject item)
        {
            var ui = item.Cast<UI_BagItem>();
            // Row order follows the key array built in OnOpen, which is the dictionary's
            // enumeration order.
            var key = itemLogsKey[index];
            var pl = itemLogs[key];
            ui.m_layer.SetVar("value", key).FlushVars();
            ui.m_content.text = "";
            for (var i = 0; i < pl.Count; i++)
            {
                // Each line gets its own newline, including the last.
                ui.m_content.text += pl[i] + "\n";
            }

            // The row height is set to the text's bottom edge, so rows grow with their line count;
            // text at y 20 that is 80 high makes a row 100 high.
            ui.SetSize(ui.size.x, ui.m_content.size.y + ui.m_content.y);
        }

        public override void OnOpen(object param)
        {
            //刷新界面
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_confirmBtn.onClick, OnClickCloseBtn);

            itemLogs = selfDB.GetBagData();
            // The keys are copied before numItems is set, because ItemRenderer reads them by
            // index.
            itemLogsKey = itemLogs.Keys.ToArray();

            GameLog.LiInfo(itemLogs.Count);
            container.m_list.numItems = itemLogsKey.Length;
        }

        private string[]                           itemLogsKey;
        private Dictionary<string, List<string>>   itemLogs = new Dictionary<string, List<string>>();

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }
    }
}
