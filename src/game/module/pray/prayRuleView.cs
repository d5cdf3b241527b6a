/*
 * Displays the prayer rules popup; each open loads rules entry 112 and puts its text into the rule
 * label.
 */
using com.fentavan.mvc;
using game.fairy;
using FairyGUI;
using game.ui.Pray;

namespace game.module.pray
{
    public class PrayRuleView : FairyBaseView<UI_PrayRule, object, object>
    {
        public static readonly string Name = typeof(PrayRuleView).FullName;

        public PrayRuleView()
        {
            resPath = "ui/Pray";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            PrayBinder.BindAll();
            InitContainer(UI_PrayRule.CreateInstance());
            showBgMask(0.8f,0,0,750,1334);
            // Only the close button is wired, and it closes this view.
            BtnOnClick();
        }

        void BtnOnClick()
        {
            container.m_closeBtn.onClick.Add(Close);
        }

        public override void OnOpen(object param)
        {
           var temp = TableManager.GetRulesData(112);
            // With no such entry the label keeps whatever text it showed before.
            if (temp == null) return;
            container.m_ruleText.m_title.text = temp.txt;
        }
    }
}
