/*
 * Shows the worship rules text in a masked popup with a close button, reading the text from the
 * rules table when the view is first built.
 */
using com.fentavan.mvc;
using DG.Tweening;
using FairyGUI;
using game.constant;
using game.fairy;
using game.tab;
using game.ui;
using game.protocol;
using game.proto;
using Script.game.constant;
using com.fentavan.manager;
using game.ui.Rank;

namespace game
{
    public class WorshipRuleView:FairyBaseView<UI_WorshipRuleView, object, object>
    {
        public static readonly string Name = typeof(WorshipRuleView).FullName;

        public WorshipRuleView()
        {
            this.resPath = "ui/Rank";
            this.lv = MvcConst.View_Lv_3;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            RankBinder.BindAll();
            InitContainer(UI_WorshipRuleView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);

            container.m_closeBtn.onClick.Add(Close);

            // The text is loaded once in Init under the WorshipRank content type, so later opens
            // reuse it without reading the table again.
            var cfg = TableManager.GetRulesData((int)RankContentType.WorshipRank);
            container.m_ruleText.m_context.text = cfg.txt;
        }
    }
}
