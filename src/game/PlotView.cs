/*
 * Shows the story text for the level returned by JourneyView.GetNextLv, read from the drama table,
 * and closes itself at once when that level has no entry. After showing the text, it stores 1 in
 * LocalDB under the level number followed by "Plot".
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.ui.Plot;
using UnityEngine;

namespace game
{
    public class PlotView : FairyBaseView<UI_PlotView, object, object>
    {
        public new static readonly string Name = typeof(PlotView).FullName;

        public PlotView()
        {
            resPath = FairyResPathConst.Plot;
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            PlotBinder.BindAll();
            InitContainer(UI_PlotView.CreateInstance());
            showBgMask();
            container.m_closeBtn.onClick.Add(Close);
        }

        public override void OnOpen(object param)
        {
            int nextLv = JourneyView.GetNextLv();
            var JourneyBean = TableManager.GetJDramaData(nextLv);
            if (JourneyBean == null)
            {
                Close();
                return;
            }

            var text = JourneyBean.detail;
            container.m_content.m_content.text = text;

            // For level 5 the key is "5Plot".
            LocalDB.GetInstance().SetInt(nextLv + "Plot", 1);
        }
    }
}
