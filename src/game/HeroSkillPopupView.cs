/*
 * Popup listing every skill level of a deployed hero, with its current skill highlighted. OnOpen
 * takes a HeroUpModel and sets the row count so FairyGUI calls ItemRenderer once per row, and a
 * click anywhere on the popup closes it.
 */
using System.Collections.Generic;
using UnityEngine;

using game.ui.Hero;
using FairyGUI;
using game.model;
using game.tab;
using game.fairy;
using com.fentavan.mvc;

namespace game
{
    public class HeroSkillPopupView : FairyBaseView<UI_HeroSkillPopupView, HeroDB, HeroModule>
    {
        public readonly static string Name = typeof(HeroSkillPopupView).FullName;

        private HeroUpModel heroUpModel;
        private List<HeroskillLevelBean> list;
        private HeroskillLevelBean heroSkill;

        public HeroSkillPopupView()
        {
            resPath = "ui/Hero";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            InitContainer(UI_HeroSkillPopupView.CreateInstance());
            container.m_list.itemRenderer = ItemRenderer;
        }

        private void ItemRenderer(int index, GObject item)
        {
            // Row text is the quality prefix followed by the decoded skill tip; the active
            // controller is 1 only for the entry that is == to the model's GetSkill() result.
            HeroskillLevelBean skill = list[index];
            var cell = item.Cast<UI_HeroSkillItem>();
            cell.m_title.text = skill.qualitytxt + DB.HeroDB.GetDecodeSkillTip(skill.skilltxt);
            cell.m_active.selectedIndex = skill == heroSkill ? 1 : 0;
        }

        public override void OnOpen(object param)
        {
            OnClick(container.onClick, OnClickClose);

            heroUpModel = (HeroUpModel)param;
            heroSkill = heroUpModel.GetSkill();
            list = heroUpModel.GetSkills();
            container.m_list.numItems = list.Count;
            // Shrinks the list to its rows after numItems has created them.
            container.m_list.ResizeToFit();
        }

        private void OnClickClose(EventContext context)
        {
            Close();
        }
    }
}
