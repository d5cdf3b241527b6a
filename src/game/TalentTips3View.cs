/*
 * Shows a read-only talent tooltip. OnOpen unpacks an Arg into a hero model, an optional node
 * state and the talent's config row, then InitTalentView fills the level counter, name and
 * description. The description comes either from the talent's own text with one attribute value
 * filled in, or, when the config carries a skill id, from that passive skill's text with one or
 * two per-level values. The node's current level picks which per-level entry is shown. Init builds
 * the container and wires the close button that the later calls use.
 */
using FairyGUI;
using Newtonsoft.Json;
using com.fentavan.mvc;
using game.fairy;
using game.proto;
using game.ui;
using game.ui.TalentTree;
using UnityEngine;
using game.model;
using game.tab;

namespace game
{
    public class TalentTips3View : FairyBaseView<UI_TalentTips3View, object, object>
    {
        /// <summary>
        /// OnOpen casts heroData to HeroUpModel, data to HeroTalentNodeStruct and talentCfg to
        /// HeroTalentBean, so other runtime types throw InvalidCastException. data may be left null
        /// to mean the talent has no node yet.
        /// </summary>
        public class Arg
        {
            /// <summary>
            /// 默认为HeroUpModel
            /// </summary>
            public object heroData;
            /// <summary>
            /// 默认为HeroTalentStruct
            /// </summary>
            public object data;
            /// <summary>
            /// 默认为HeroTalentTab
            /// </summary>
            public object talentCfg;
        }

        public static readonly string Name = typeof(TalentTips3View).FullName;
        Arg arg;
        HeroUpModel heroUpModel;
        HeroTalentNodeStruct talentNodeInfo;
        HeroTalentBean talentCfg;
        /// <summary>
        /// Zero-based index into the per-level arrays of the config and skill rows; it stays -1
        /// until InitTalentView sets it.
        /// </summary>
        private int lvIndex = -1;

        public TalentTips3View() : base()
        {
            resPath = "ui/TalentTree";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            TalentTreeBinder.BindAll();
            this.InitContainer(UI_TalentTips3View.CreateInstance());

            InitBtns();
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param)
        {
            // param must be an Arg; a null data field casts to a null node, which InitTalentView
            // treats as level 0.
            arg = (Arg)param;
            heroUpModel = (HeroUpModel)arg.heroData;
            talentNodeInfo = (HeroTalentNodeStruct)arg.data;
            talentCfg = (HeroTalentBean)arg.talentCfg;
            InitTalentView();
        }

        /// <summary>
        /// 天赋详细信息
        /// </summary>
        private void InitTalentView()
        {
            string attrTips;//属性加成Tips

            if (talentNodeInfo == null)
            {
                // With no node the counter reads 0/lvMax and index 0, so the level-1 values are
                // shown.
                lvIndex = 0;
                container.m_pointText.SetVar("currentValue", "0").SetVar("maxValue", talentCfg.lvMax.ToString()).FlushVars();
            }
            else
            {
                // Level 3 gives index 2. Level 0 is clamped to index 0, so levels 0 and 1 show the
                // same entry.
                lvIndex = (talentNodeInfo.currentLv == 0) ? 0 : talentNodeInfo.currentLv - 1; ;
                container.m_pointText.SetVar("currentValue", talentNodeInfo.currentLv.ToString()).SetVar("maxValue", talentCfg.lvMax.ToString()).FlushVars();
            }

            // 属性加成
            if (talentCfg.skill == 0)
            {
                container.m_bufferDescText.text = talentCfg.info;

                // The attribute id always comes from the first node_attr entry, while the value
                // comes from the current level's entry. node_attr therefore needs at least
                // lvIndex+1 entries.
                attrTips = ColorQualityUtils.GetStrByAttrNum(TableManager.GetAttrData(talentCfg.node_attr[0].id).id, talentCfg.node_attr[lvIndex].value);
                container.m_bufferDescText.SetVar("node_attr", attrTips).FlushVars();
            }
            // 技能加成
            else if (talentCfg.skill != 0)
            {
                PassiveSkillsBean skillBean = TableManager.GetPassiveSkillsData(talentCfg.skill);
                container.m_bufferDescText.text = skillBean.info;
                // Some skills have only one per-level value; when skill_result_val2 is null only
                // the val1 placeholder is filled.
                if (skillBean.skill_result_val2 != null)
                {
                    container.m_bufferDescText.SetVar("skill_result_val1", ColorQualityUtils.GetHeroSkillStrByAttrNum(skillBean.id, skillBean.skill_result_val1[lvIndex], 1))
                                              .SetVar("skill_result_val2", ColorQualityUtils.GetHeroSkillStrByAttrNum(skillBean.id, skillBean.skill_result_val2[lvIndex], 2))
                                              .FlushVars();
                }
                else
                {
                    container.m_bufferDescText.SetVar("skill_result_val1", ColorQualityUtils.GetHeroSkillStrByAttrNum(skillBean.id, skillBean.skill_result_val1[lvIndex], 1)).FlushVars();
                }
            }
            container.m_bufferNameText.text = talentCfg.node_name;

            // Reads the last character, so the description must be non-empty here. A full-width
            // period is appended only when the text does not already end with one.
            if (container.m_bufferDescText.text[container.m_bufferDescText.text.Length-1] != '。')
            {
                container.m_bufferDescText.text += "。";
            }
        }

        /// <summary>
        /// 按钮组
        /// </summary>
        private void InitBtns()
        {
            this.OnClick(container.m_closeBtn.onClick, CloseView);
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="context"></param>
        private void CloseView(EventContext context)
        {
            Close();
        }

    }
}
