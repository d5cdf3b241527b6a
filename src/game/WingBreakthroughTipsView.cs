/*
 * Shows a confirmation popup for a wing breakthrough. OnOpen must receive an Arg whose data is the
 * wing's EquipModel and whose dic is a dictionary keyed by string. The breakthrough button sends
 * the wing's server id and those keys in one request, then closes the popup.
 */
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.model;
using game.protocol;
using game.tab;
using game.ui.WingUp;

namespace game
{
    public class WingBreakthroughTipsView : FairyBaseView<UI_WingBreakthroughTipsView, object, object>
    {
        public static readonly string Name = typeof(WingBreakthroughTipsView).FullName;

        public class Arg
        {
            /// <summary>
            /// Cast to EquipModel in OnOpen, so any other type throws there.
            /// </summary>
            public object data;
            /// <summary>
            /// Cast to Dictionary&lt;string, EquipModel&gt;; only its keys are sent with the
            /// request.
            /// </summary>
            public object dic;
        }

        private EquipModel wingData;
        private Dictionary<string, EquipModel> selectBreakthroughDataDic;
        private Arg arg;
        public WingBreakthroughTipsView()
        {
            resPath = "ui/WingUp";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            WingUpBinder.BindAll();
            InitContainer(UI_WingBreakthroughTipsView.CreateInstance());
            // Adds a background mask at 0.8 alpha over a 750 by 1334 area behind the popup.
            showBgMask(0.8f, 0, 0, 750, 1334);

            InitBtn();
        }

        private void InitBtn()
        {
            OnClick(container.m_closeViewBtn.onClick, CloseView);
            OnClick(container.m_closeBtn.onClick, CloseView);
            OnClick(container.m_breakThroughBtn.onClick, BreakthroughWing);
        }

        private void BreakthroughWing(EventContext context)
        {
            // Depends on OnOpen having run: wingData and the dictionary are both set only there.
            SocketRequests.WingBreakThrough(this.wingData.severData.id, this.selectBreakthroughDataDic.Keys.ToArray());
            Close();
        }

        void CloseView(EventContext context)
        {
            Close();
        }

        public override void OnOpen(object param)
        {
            arg = (Arg) param;
            wingData = (EquipModel) arg.data;
            selectBreakthroughDataDic = (Dictionary<string, EquipModel>) arg.dic;
        }
    }
}
