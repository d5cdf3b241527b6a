/*
 * Shows one ranked hero's details from a GetRankHeroInfoResponse passed on open, using the hero
 * table for name, story, job and skill. Three layouts fill the same labels: full values when
 * aptitude is nonzero, masked stats when aptitude is 0, and all placeholders when the hero id is
 * not in the table.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.proto;
using game.tab;
using game.ui.Common;
using game.ui.HeroRankDetailPopup;

namespace game {
    public class HeroRankDetailPopupView : FairyBaseView<UI_HeroRankDetailPopupView, object, object> {
        public static readonly string Name = typeof (HeroRankDetailPopupView).FullName;
        /// <summary>
        /// Set on each open from the param, which must be a GetRankHeroInfoResponse.
        /// </summary>
        private GetRankHeroInfoResponse data;

        public HeroRankDetailPopupView() {
            resPath = "ui/HeroRankDetailPopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init() {
            HeroRankDetailPopupBinder.BindAll();
            InitContainer(UI_HeroRankDetailPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param) {
            base.OnOpen(param);

            data = (GetRankHeroInfoResponse) param;

            // Close is wired before the hero lookup, so the popup can be dismissed in every
            // layout, including the placeholder one.
            OnClick(FairyILRObject.Cast<UI_PopupFrame>(container.m_window).m_closeBtn.onClick, OnClickCloseBtn);
            HeroBean tab = TableManager.GetHeroData(data.heroId);
            // A hero id unknown to the hero table leaves every field as placeholders.
            if (tab == null) {
                SetEmptyContent();
                return;
            }

            // Aptitude 0 selects the masked layout. Name, job, story, skill, owner and war power
            // still come from the table and the response, while aptitude, level, awaken, rebirth
            // and the three stats show question marks.
            if (data.aptitude == 0) {
                this.container.m_avatar.visible = true;
                this.container.m_heroName.text = tab.name;
                this.container.m_job.SetVar("name", DB.HeroDB.GetJobName(tab.id)).FlushVars();
                this.container.m_aptitude.SetVar("value", "???").FlushVars();
                this.container.m_story.text = tab.story;
                
                this.container.m_ownerName.SetVar("value",data.name).FlushVars();
                this.container.m_level.SetVar("value", "???").FlushVars();
                this.container.m_awaken.SetVar("value", "???").FlushVars();
                this.container.m_reincarnate.SetVar("reincarnate", "?").SetVar("wash", "?").FlushVars();
                this.container.m_fightPower.text = data.warPower.ToString();
                
                this.container.m_skillDesc.text = DB.HeroDB.GetSkillTip(tab.skillId);
                this.container.m_attr0.text = "力量: ???";
                this.container.m_attr1.text = "精神: ???";
                this.container.m_attr2.text = "体质: ???";
                this.container.m_attr3.text = "";
                this.container.m_attr4.text = "";
                // Quality here comes from the hero's table id because there is no aptitude to
                // derive it from. Level and awaken from the response are still passed to the
                // avatar even though their labels are masked.
                UICommonUtils.SetHeroAvatar(this.container.m_avatar,
                    DB.HeroDB.GetHeroQuality(tab.id, false),
                    tab.job,
                    tab.damageType,
                    tab.avatar,
                    data.heroLv,
                    data.awakenLv);
                return;
            }

            // Full layout: every label takes its value from the response, and the two unused
            // attribute lines are blanked.
            this.container.m_avatar.visible = true;
            this.container.m_heroName.text = tab.name;
            this.container.m_job.SetVar("name", DB.HeroDB.GetJobName(tab.id)).FlushVars();
            this.container.m_aptitude.SetVar("value", data.aptitude.ToString()).FlushVars();
            this.container.m_story.text = tab.story;
            
            this.container.m_ownerName.SetVar("value",data.name).FlushVars();
            this.container.m_level.SetVar("value",data.heroLv.ToString()).FlushVars();
            this.container.m_awaken.SetVar("value",data.awakenLv.ToString()).FlushVars();
            this.container.m_reincarnate.SetVar("reincarnate",data.rebirthLv.ToString()).SetVar("wash",data.washLv.ToString()).FlushVars();
            this.container.m_fightPower.text = data.warPower.ToString();
            
            this.container.m_skillDesc.text = DB.HeroDB.GetSkillTip(tab.skillId);
            this.container.m_attr0.text = "力量: " + data.power.ToString();
            this.container.m_attr1.text = "精神: " + data.spirit.ToString();
            this.container.m_attr2.text = "体质: " + data.physique.ToString();
            this.container.m_attr3.text = "";
            this.container.m_attr4.text = "";
            // In this layout the quality is derived from the response aptitude.
            UICommonUtils.SetHeroAvatar(this.container.m_avatar,
                DB.HeroDB.GetHeroQuality(data.aptitude),
                tab.job,
                tab.damageType,
                tab.avatar,
                data.heroLv,
                data.awakenLv);
        }

        private void OnClickCloseBtn(EventContext context) {
            Close();
        }

        /// <summary>
        /// Fallback for an unknown hero. It fills the same labels as the masked layout but shows
        /// nothing from the response, not even owner or war power.
        /// </summary>
        private void SetEmptyContent() {
            this.container.m_avatar.visible = true;
            this.container.m_heroName.text = "???";
            this.container.m_job.SetVar("name", "???").FlushVars();
            this.container.m_aptitude.SetVar("value", "???").FlushVars();
            this.container.m_story.text = "???";
            
            this.container.m_ownerName.SetVar("value","???").FlushVars();
            this.container.m_level.SetVar("value", "???").FlushVars();
            this.container.m_awaken.SetVar("value", "???").FlushVars();
            this.container.m_reincarnate.SetVar("reincarnate", "?").SetVar("wash", "?").FlushVars();
            this.container.m_fightPower.text = "???";
            
            this.container.m_skillDesc.text = "???";
            this.container.m_attr0.text = "力量: ???";
            this.container.m_attr1.text = "精神: ???";
            this.container.m_attr2.text = "体质: ???";
            this.container.m_attr3.text = "";
            this.container.m_attr4.text = "";
        }
    }
}
