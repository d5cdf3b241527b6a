/*
 * Shows a hero's two skills and a list of intimacy skills with their unlock state. OnOpen stores
 * the hero, fills each fixed skill slot that is present, then looks up the hero's role config and
 * sets the list count, which makes SkillRender draw one row per entry of intimacy_skill. Each row
 * takes its text from the skill strengthen table and compares the hero's intimacy with a fixed
 * threshold for its index. Clicking the list closes the view.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.ui.SkillInfo;
using game.ui.Talent;
using game.tab;

namespace game
{
    public class SkillInfoView : FairyBaseView<UI_SkillInfoView, object, object>
    {
        public static readonly string Name = typeof(SkillInfoView).FullName;

        /// <summary>
        /// Both fields are set in OnOpen before the list count is, so SkillRender can read them.
        /// </summary>
        private NewHeroModel hero;
        private XqHeroRoleBean heroCfg;
        
        public SkillInfoView()
        {
            resPath = "ui/SkillInfo";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            SkillInfoBinder.BindAll();
            InitContainer(ui.SkillInfo.UI_SkillInfoView.CreateInstance());
            showBgMaskCanClose(0.8f);
            container.m_skillList.itemRenderer = SkillRender;
            container.m_skillList.onClick.Add(Close);
        }
        
        private void SkillRender(int index, GObject item)
        {
            int skillId = heroCfg.intimacy_skill[index];
            
            UI_skillInfo child = item.Cast<UI_skillInfo>();
            SkillStrengthenBean cfg = TableManager.GetSkillStrengthenData(skillId);
            if (cfg != null)
            {
                child.m_content.text = cfg.value1;
            }

            // Indexes 0 to 4 map to intimacy levels 1, 4, 8, 12 and 16 in the labels, and each
            // threshold is 160 times that level, e.g. index 2 needs 8 × 160 = 1280; rows past
            // index 4 get no lock text or unlock check.
            if (index == 0)
            {
                child.m_lockText.text = "（亲密度1级激活）";
                if (this.hero.intimacy >= 160)
                {
                    child.m_lock.selectedIndex = 1;
                }
            }else if (index == 1)
            {
                child.m_lockText.text = "（亲密度4级激活）";
                if (this.hero.intimacy >= 640)
                {
                    child.m_lock.selectedIndex = 1;
                }
            }else if (index == 2)
            {
                child.m_lockText.text = "（亲密度8级激活）";
                if (this.hero.intimacy >= 1280)
                {
                    child.m_lock.selectedIndex = 1;
                }
            }else if (index == 3)
            {
                child.m_lockText.text = "（亲密度12级激活）";
                if (this.hero.intimacy >= 1920)
                {
                    child.m_lock.selectedIndex = 1;
                }
            }else if (index == 4)
            {
                child.m_lockText.text = "（亲密度16级激活）";
                if (this.hero.intimacy >= 2560)
                {
                    child.m_lock.selectedIndex = 1;
                }
            }
        }

        public override void OnOpen(object param)
        {
            hero = (NewHeroModel) param;
            if (hero.skill0 != null)
            {
                container.m_skillName0.text = hero.skill0.name;
                container.m_skillDescribe0.text = hero.skill0.skill_tips;
                container.m_skillIcon0.SetSprite("atlas_skill_icon", hero.skill0.icon);
            }
            if (hero.skill1 != null)
            {
                container.m_skillName1.text = hero.skill1.name;
                container.m_skillDescribe1.text = hero.skill1.skill_tips;
                container.m_skillIcon1.SetSprite("atlas_skill_icon", hero.skill1.icon);
            }

            heroCfg = TableManager.GetXqHeroRoleData(hero.tid);
            // When the config or its skill list is missing, numItems is left as it was, so a fresh
            // view draws no rows.
            if (heroCfg != null && heroCfg.intimacy_skill != null)
            {
                container.m_skillList.numItems = heroCfg.intimacy_skill.Count;
            }
        }
    }
}
