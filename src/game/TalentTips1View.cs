/*
 * Tip popup for one hero talent node that shows its current bonus and offers a level-up button.
 * OnOpen unpacks the hero model, the node's server state (null when the node has none yet) and its
 * table config from the Arg, renders them, and listens for S_HeroTalentAction. Level up checks the
 * hero's spare talent points locally and sends HeroTalentAction with action 1. When the reply
 * arrives, the node matching the config id is taken from the returned talents. The view then opens
 * TalentTips3View at max level or TalentTips2View otherwise, and closes itself.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using UnityEngine;
using com.fentavan.net.socket;
using game.protocol;
using game.ui.TalentTree;
using game.tab;
using game.proto;

namespace game
{
    public class TalentTips1View : fairy.FairyBaseView<UI_TalentTips1View, object, object>
    {
        public static readonly string Name = typeof(TalentTips1View).FullName;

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
        /// Index into the config's per-level arrays: level n uses entry n-1, and level 0 or a
        /// missing node both use entry 0.
        /// </summary>
        private int lvIndex = -1;

        public TalentTips1View()
        {
            resPath = "ui/TalentTree";
            lv = MvcConst.View_Lv_3;
            this.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            TalentTreeBinder.BindAll();
            InitContainer(UI_TalentTips1View.CreateInstance());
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

            //监听 获取消息
            onCmd(CmdConst.S_HeroTalentAction, CloseThisView);

        }

        private void CloseThisView(object data)
        {
            HeroTalentActionResponse response = (HeroTalentActionResponse)data;
            // Keeps the last returned node whose id equals the config id; if none matches, the
            // earlier node state stays.
            for (int i = 0; i < response.talents.Count; i++)
            {
                HeroTalentNodeStruct heroTalentNodeStruct = response.talents[i];
                if (heroTalentNodeStruct.id == talentCfg.id)
                {
                    talentNodeInfo = heroTalentNodeStruct;
                }
            }

            // Reaching lvMax hands off to the max-level popup; any lower level goes to the popup
            // that shows the next level.
            if (talentNodeInfo.currentLv == talentCfg.lvMax)
            {
                Mvc.Open(TalentTips3View.Name, new TalentTips3View.Arg() { heroData = heroUpModel, data = talentNodeInfo, talentCfg = talentCfg });
            }
            else
            {
                // Tips3 receives the stored hero model, while Tips2 gets one looked up again by
                // the response's heroUpId.
                Mvc.Open(TalentTips2View.Name, new TalentTips2View.Arg() { heroData = DB.HeroDB.GetHeroUpModelByUID(response.heroUpId), data = talentNodeInfo, talentCfg = talentCfg });
            }

            Close();
        }


        private void InitTalentView()
        {

            // With no node state the counter reads 0 out of lvMax and the bonus text uses the
            // first level's value.
            if (talentNodeInfo == null)
            {
                lvIndex = 0;//用于显示最小加成
                container.m_pointText.SetVar("currentValue", "0").SetVar("maxValue", talentCfg.lvMax.ToString()).FlushVars(); ;
            }
            else
            {
                // Example: currentLv 3 gives index 2; currentLv 0 and 1 both give index 0.
                lvIndex = (talentNodeInfo.currentLv == 0) ? 0 : talentNodeInfo.currentLv - 1;
                container.m_pointText.SetVar("currentValue", talentNodeInfo.currentLv.ToString()).SetVar("maxValue", talentCfg.lvMax.ToString()).FlushVars(); ;
            }



            // Skill 0 marks a plain attribute node: the attribute kind comes from the first
            // node_attr entry and the value from the entry at lvIndex.
            if (talentCfg.skill == 0)
            {
       
                container.m_bufferDescText.text = talentCfg.info;
                string content = ColorQualityUtils.GetStrByAttrNum(TableManager.GetAttrData(talentCfg.node_attr[0].id).id, talentCfg.node_attr[lvIndex].value);
          
                container.m_bufferDescText.SetVar("node_attr", content).FlushVars();
            }
            else if (talentCfg.skill != 0)
            {
                PassiveSkillsBean passiveSkillsBean = TableManager.GetPassiveSkillsData(talentCfg.skill);
     
                container.m_bufferDescText.text = passiveSkillsBean.info;

                // The second placeholder is filled only when the passive skill row has a second
                // value array.
                if (passiveSkillsBean.skill_result_val2 != null)
                {
                    container.m_bufferDescText.SetVar("skill_result_val1", ColorQualityUtils.GetHeroSkillStrByAttrNum(passiveSkillsBean.id, passiveSkillsBean.skill_result_val1[lvIndex], 1));
                    container.m_bufferDescText.SetVar("skill_result_val2", ColorQualityUtils.GetHeroSkillStrByAttrNum(passiveSkillsBean.id, passiveSkillsBean.skill_result_val2[lvIndex], 2));
                    container.m_bufferDescText.FlushVars();
                }
                else 
                {
                    container.m_bufferDescText.SetVar("skill_result_val1", ColorQualityUtils.GetHeroSkillStrByAttrNum(passiveSkillsBean.id, passiveSkillsBean.skill_result_val1[lvIndex], 1)).FlushVars();
                }
            }
            // Adds a full-width full stop when the text does not already end with one. The last
            // character is read directly, so the text must not be empty here.
            if (container.m_bufferDescText.text[container.m_bufferDescText.text.Length - 1] != '。')
                container.m_bufferDescText.text += "。";

            container.m_bufferNameText.text = talentCfg.node_name;

        }

        private void InitBtns()
        {
            OnClick(container.m_closeViewBtn.onClick, CloseView);
            OnClick(container.m_closeBtn.onClick, CloseView);
            OnClick(container.m_lvUpBtn.onClick, LvUpTalent);
        }

        private void LvUpTalent(EventContext context)
        {

            // Checks the hero's spare talent points on the client and shows a message instead of
            // sending when none are left.
            if (heroUpModel.netData.talent <= 0)
            {
                Mvc.Open(MessagePopupView.Name, "神脉点数不足");
                return;
            }

            // Action 1 with the hero's id and the talent config id; the reply is handled by
            // CloseThisView.
            SocketRequests.HeroTalentAction(1, heroUpModel.netData.id, talentCfg.id);

        }

        private void CloseView(EventContext context)
        {
            Close();
        }
    }
}
