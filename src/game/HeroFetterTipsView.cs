/*
 * Shows a popup for one hero bond read from the hero relation table by the id passed to OnOpen,
 * with a description and the bond's first attribute bonus; the close and confirm buttons both
 * close it.
 */
using com.fentavan.mvc;
using game.fairy;
using game.tab;
using game.ui.HeroFetter;
using System;

namespace game
{
    public class HeroFetterTipsView : FairyBaseView<UI_HeroFetterTipsView, object, object>
    {
        public static readonly string Name = typeof(HeroFetterTipsView).FullName;

        /// <summary>
        /// Keeps its previous value when OnOpen gets a null parameter.
        /// </summary>
        int fetterId;

        public HeroFetterTipsView()
        {
            resPath = "ui/HeroFetter";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            HeroFetterBinder.BindAll();
            InitContainer(UI_HeroFetterTipsView.CreateInstance());
            // Dims the background at 0.8 alpha over a 750 by 1334 area.
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param)
        {
            if (param != null)
            {
                fetterId = Convert.ToInt32(param);
            }

            InitTipsView();

            OnClick(container.m_closeBtn.onClick, CloseView);
            OnClick(container.m_affirmBtn.onClick, CloseView);
        }

        private void CloseView(FairyGUI.EventContext context)
        {
            Close();
        }

        private void InitTipsView()
        {
            HeroRelationBean bean = TableManager.GetHeroRelationData(fetterId);
            // A missing table row is logged and leaves the texts unchanged.
            if (bean == null)
            {
                GameLog.CaoInfo1("配置有问题");
                return;
            }

            // Level 1 bonds use the activation wording; higher levels name the awakening level
            // from value2.
            if (bean.level == 1)
                container.m_describeText.text = "[color=#FF0000]" + bean.relation + "[/color]被激活了。";
            else
                container.m_describeText.text = string.Format("[color=#FF0000]{0}[/color]缘分英雄都觉醒到了[color=#FF0000]{1}[/color]级。"
                    , bean.relation, bean.value2);
            // Only the first attribute entry is shown, and num is a fraction shown as a percent
            // with one decimal: 0.05 gives +5.0%.
            container.m_attrText.text = string.Format("全体{0}+{1:F1}%", TableManager.GetAttrData(bean.attribute[0].attribute).name, bean.attribute[0].num * 100);
        }
    }
}
