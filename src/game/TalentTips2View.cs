/*
 * Level-up popup for a hero talent node that already has server state, showing the current level's
 * bonus beside the next level's. OnOpen unpacks the hero model, node state and table config from
 * the Arg, renders them and registers the S_HeroTalentAction handler. Each level-up click sends
 * HeroTalentAction with action 1. The reply replaces the node state by matching id. At lvMax it
 * opens TalentTips3View and closes; below that it re-renders in place so further clicks continue
 * here.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using com.fentavan.net.socket;
using game.protocol;
using game.ui.TalentTree;
using UnityEngine;
using game.proto;
using game.tab;

namespace game
{
    public class TalentTips2View : fairy.FairyBaseView<UI_TalentTips2View, object, object>
    {
        public static readonly string Name = typeof(TalentTips2View).FullName;

        public class Arg
        {
            public object heroData;
            public object data;
            public object talentCfg;
        }


        private Arg arg;

        private model.HeroUpModel heroUpModel;
        private HeroTalentNodeStruct talentNodeInfo;
        private HeroTalentBean talentCfg;
        /// <summary>
        /// Index of the current level's entry in the config arrays; the next level's entry is
        /// always at lvIndex + 1.
        /// </summary>
        private int lvIndex = -1;

        public TalentTips2View()
        {
            resPath = "ui/TalentTree";
            lv = MvcConst.View_Lv_3;
            this.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            TalentTreeBinder.BindAll();
            InitContainer(UI_TalentTips2View.CreateInstance());
            InitBtns();
            showBgMask(0.8f);
        }

        public override void OnOpen(object param)
        {
            arg = (Arg)param;

            heroUpModel = (model.HeroUpModel)arg.heroData;
            talentNodeInfo = (HeroTalentNodeStruct)arg.data;
            talentCfg = (HeroTalentBean)arg.talentCfg;

            InitTalentView();

            onCmd(CmdConst.S_HeroTalentAction, CloseThisView);
        }

        private void CloseThisView(object data)
        {
            HeroTalentActionResponse response = (HeroTalentActionResponse)data;
            for (int i = 0; i < response.talents.Count; i++)
            {
                HeroTalentNodeStruct heroTalentNodeStruct = response.talents[i];
                // Matches on the node state's own id, so this handler relies on talentNodeInfo
                // being set when it runs.
                if (heroTalentNodeStruct.id == talentNodeInfo.id)
                {
                    GameLog.DalrovioDebug("点数：" + heroTalentNodeStruct.currentLv);
                    talentNodeInfo = heroTalentNodeStruct;
                }
            }

            // The view is re-rendered only while currentLv is below lvMax, because reaching lvMax
            // hands off to TalentTips3View.
            if (talentNodeInfo.currentLv == talentCfg.lvMax)
            {
                // The config passed on is looked up again from the table by the node id instead of
                // reusing talentCfg.
                Mvc.Open(TalentTips3View.Name, new TalentTips3View.Arg() { heroData = heroUpModel, data = talentNodeInfo, talentCfg = TableManager.GetHeroTalentData(talentNodeInfo.id) });
                Close();
            }
            else
            {
                // Stays open and redraws with the new level; the handler was registered once in
                // OnOpen and keeps serving later clicks.
                InitTalentView();
            }
        }

        private void InitTalentView()
        {
            string content;
            string nextContent;
            // lvIndex changes only when node state exists; otherwise it keeps its previous value.
            if (talentNodeInfo != null)
            {
                // Example: currentLv 2 shows entry 1 as current and entry 2 as next; currentLv 0
                // and 1 both show entries 0 and 1.
                lvIndex = (talentNodeInfo.currentLv == 0) ? 0 : talentNodeInfo.currentLv - 1;
            }

            if (talentCfg.skill == 0)
            {
                // Both descriptions start from the same template text, and their placeholders are
                // then filled with adjacent levels.
                container.m_bufferDescText.text = talentCfg.info;
                container.m_nextBufferDescText.text = talentCfg.info;
                // The attribute kind always comes from the first node_attr entry; only the values
                // change with the level.
                AttrBean attrBean = TableManager.GetAttrData(talentCfg.node_attr[0].id);

                content = ColorQualityUtils.GetStrByAttrNum(attrBean.id, talentCfg.node_attr[lvIndex].value);
                container.m_bufferDescText.SetVar("node_attr", content).FlushVars();


                nextContent = ColorQualityUtils.GetStrByAttrNum(attrBean.id, talentCfg.node_attr[lvIndex + 1].value);
                container.m_nextBufferDescText.SetVar("node_attr", nextContent).FlushVars();
            }
            else//技能
            {
                PassiveSkillsBean passiveSkillsBean = TableManager.GetPassiveSkillsData(talentCfg.skill);

                container.m_bufferDescText.text = passiveSkillsBean.info;
                container.m_nextBufferDescText.text = passiveSkillsBean.info;

                // The second placeholder is filled only when the passive skill row has a second
                // value array, for both the current and the next text.
                if (passiveSkillsBean.skill_result_val2 != null)
                {
                    container.m_bufferDescText.SetVar("skill_result_val1", ColorQualityUtils.GetHeroSkillStrByAttrNum(passiveSkillsBean.id, passiveSkillsBean.skill_result_val1[lvIndex], 1)).SetVar("skill_result_val2", ColorQualityUtils.GetHeroSkillStrByAttrNum(passiveSkillsBean.id, passiveSkillsBean.skill_result_val2[lvIndex], 2)).FlushVars();
                    container.m_nextBufferDescText.SetVar("skill_result_val1", ColorQualityUtils.GetHeroSkillStrByAttrNum(passiveSkillsBean.id, passiveSkillsBean.skill_result_val1[lvIndex + 1], 1)).SetVar("skill_result_val2", ColorQualityUtils.GetHeroSkillStrByAttrNum(passiveSkillsBean.id, passiveSkillsBean.skill_result_val2[lvIndex + 1], 2)).FlushVars();
                }
                else
                {
                    container.m_bufferDescText.SetVar("skill_result_val1", ColorQualityUtils.GetHeroSkillStrByAttrNum(passiveSkillsBean.id, passiveSkillsBean.skill_result_val1[lvIndex], 1)).FlushVars();

                    container.m_nextBufferDescText.SetVar("skill_result_val1", ColorQualityUtils.GetHeroSkillStrByAttrNum(passiveSkillsBean.id, passiveSkillsBean.skill_result_val1[lvIndex + 1], 1)).FlushVars();
                }

            }

            container.m_bufferNameText.text = talentCfg.node_name;
            // Dereferences the node state directly, so this line needs a non-null talentNodeInfo.
            container.m_pointText.SetVar("currentValue", talentNodeInfo.currentLv.ToString()).SetVar("maxValue", talentCfg.lvMax.ToString()).FlushVars(); ;


            // Both descriptions get a full-width full stop when missing; reading the last
            // character needs non-empty text.
            if (container.m_bufferDescText.text[container.m_bufferDescText.text.Length - 1] != '。')
                container.m_bufferDescText.text += "。";

            if (container.m_nextBufferDescText.text[container.m_nextBufferDescText.text.Length - 1] != '。')
                container.m_nextBufferDescText.text += "。";

        }

        private void InitBtns()
        {
            OnClick(container.m_closeViewBtn.onClick, CloseView);
            OnClick(container.m_closeBtn.onClick, CloseView);
            OnClick(container.m_lvUpBtn.onClick, LvUpTalent);
        }

        private void LvUpTalent(EventContext context)
        {
            // A node without server state shows a message rather than sending a request.
            if (talentNodeInfo == null)
            {
                Mvc.Open(MessagePopupView.Name, "未解锁");
                return;
            }

            // The local spare-points check runs before any request is sent.
            if (heroUpModel.netData.talent <= 0)
            {
                Mvc.Open(MessagePopupView.Name, "神灵点数不足");
                return;
            }
            // Action 1 with the hero's id and the talent config id; CloseThisView handles the
            // reply.
            SocketRequests.HeroTalentAction(1, heroUpModel.netData.id, talentCfg.id);

        }

        private void CloseView(EventContext context)
        {
            Close();
        }
    }
}
