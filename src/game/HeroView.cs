/*
 * Main hero screen: a list of deployed heroes plus a trailing add cell, a HeroContent panel for
 * the selected hero, and buttons that open skill, replace, talent, fetter and prepare-list views.
 * The selected HeroUpModel in heroUpModel is shared by all handlers and is passed to the views
 * they open. OnOpen reloads the deployed list and selects the first hero. Clicking a cell switches
 * heroUpModel and refreshes the header, content panel and talent dot. Server replies for
 * deployment and fight attributes go to OnHeroUpBurst and GetHeroFightAttribute; the latter
 * animates attributes that rose since the previous reply.
 */
using System.Collections.Generic;
using UnityEngine;

using game.ui.Hero;
using FairyGUI;
using game.tab;
using game.constant;
using game.proto;
using game.model;
using System.Linq;
using game.ui.Common;
using game.protocol;
using FairyGUI.Utils;
using game.fairy;
using com.fentavan.mvc;
using com.fentavan.manager;
using Script.game.constant;


namespace game
{
    public class HeroView : FairyBaseView<UI_HeroView, HeroDB, HeroModule>
    {
        public readonly static string Name = typeof(HeroView).FullName;

        /// <summary>
        /// Sub-panel built in Init with this view; it gets every selection change through
        /// SetHeroUpModel, including null when no hero is deployed.
        /// </summary>
        public HeroContent heroContent;
        /// <summary>
        /// List index to restore when the add cell is clicked, so that cell never stays selected.
        /// </summary>
        private int lastSelectHeroIndex;
        private HeroUpModel heroUpModel;
        /// <summary>
        /// Deployed heroes in HeroUpSort1 order; list row i shows upHeros[i] and row upHeros.Count
        /// is the add cell.
        /// </summary>
        private List<HeroUpModel> upHeros;
        /// <summary>
        /// 上阵英雄回响ID
        /// </summary>
        public List<string> upHeroEcho = new List<string>();

        public HeroView()
        {
            resPath = "ui/Hero";
        }
        public override void Init()
        {
            HeroBinder.BindAll();
            InitContainer(UI_HeroView.CreateInstance());

            container.m_container.itemRenderer = UpHeroItemRenderer;
            heroContent = new HeroContent(this);

            OnMvc(NC.HeroFetter_Red, HeroFetter_Red);
        }

        /// <summary>
        /// Shows the fetter red dot from a bool payload; a null payload leaves the dot unchanged.
        /// </summary>
        private void HeroFetter_Red(System.Object data)
        {
            if (data != null)
            {
                bool value = (bool)data;
                container.m_fetterRed.visible = value;
            }
        }

        public override void OnOpen(object param)
        {
            Mvc.Send(NC.HeroView_Open, true);

            OnClick(container.m_container.onClickItem, OnClickUpHeroItem);
            OnClick(container.m_showHeroBtn.onClick, OnClickShowHeroBtn);  //上阵英雄
            OnClick(container.m_heroSkillFrame.onClick, OpenHeroSkill);
            OnClick(container.m_replaceBtn.onClick, OnClickReplaceBtn);   //替换
            OnClick(container.m_talentBtn.onClick, OnClickTalentBtn);   //天赋
            OnClick(container.m_fetterBtn.onClick, OnClickFetterBtn);   //羁绊按钮           

            onCmd(CmdConst.S_HeroUpBurst, OnHeroUpBurst);
            onCmd(CmdConst.S_GetHeroFightAttribute, GetHeroFightAttribute);  //英雄战斗属性

            // Rebuilt from the DB's echo response on each open; the Clear inside keeps repeated
            // opens from piling up duplicate ids.
            HeroEchoList();

            upHeros = selfDB.GetUpList(SortConst.HeroUpSort1);
            // With no deployed hero only the panel is cleared, and the list still shows the add
            // cell because numItems is Count + 1.
            if (upHeros.Count == 0)
            {
                heroContent.SetHeroUpModel(null);
            }
            else
            {
                InitSelectHero();
            }
            container.m_container.numItems = upHeros.Count + 1;

            Mvc.Close(MenuComboBoxView.Name, false);
        }

        private void HeroEchoList()
        {
            upHeroEcho.Clear();
            for (int i = 0; i < selfDB.heroEchoListResponse.ids.Count; i++)
            {
                upHeroEcho.Add(selfDB.heroEchoListResponse.ids[i].echoHeroId);
            }
        }

        /// <summary>
        /// The optional parameter lets this be called with no argument; it reads heroUpModel, so a
        /// hero must already be selected.
        /// </summary>
        public void SetTalentRedPoint(object data = null)
        {
            container.m_talentPoint.visible = heroUpModel.netData.talent > 0;
        }

        /// <summary>
        /// 打开羁绊界面
        /// </summary>
        /// <param name="context"></param>
        private void OnClickFetterBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.fetterBtn);
            Mvc.Open(HeroFetterView.Name);
        }

        public void RefreshBaseInfo()
        {
            // Resetting numItems re-runs UpHeroItemRenderer for every row, including the trailing
            // add cell.
            container.m_container.numItems = upHeros.Count + 1;

            var skillBean = TableManager.GetSkillData(TableManagerExt.GetHeroQualityAddData(heroUpModel.netData.heroId, heroUpModel.netData.awakenLv).activateSkillId);
            container.m_heroName.text = ColorQualityUtils.GetStrByQuality(heroUpModel.GetQuality(), heroUpModel.cfgData.name);
            container.m_totalFightPower.text = "" + heroUpModel.totalFightPower;

            UICommonUtils.SetHeroSkillQualityFrame(container.m_heroSkillFrame, heroUpModel.GetQuality());
            UICommonUtils.SetHeroAvatar(container.m_heroHead, heroUpModel);
            container.m_campType.url = UICommonUtils.GetCampIconUrl(heroUpModel.cfgData.camp);
            container.m_damageType.url = UICommonUtils.GetDamageUrl(heroUpModel.cfgData.damageType);
            container.m_jobType.url = UICommonUtils.GetWhiteJobIconUrl(heroUpModel.cfgData.job);
        }

        /// <summary>
        /// 战斗属性说明
        /// </summary>
        /// <param name="context"></param>
        public void OnClickBattleAttrHelpBtn(EventContext context)
        {
            Mvc.Open(HeroBattleAttrTipView.Name);
        }

        /// <summary>
        /// 查看英雄替换对比
        /// </summary>
        /// <param name="context"></param>
        void OnClickReplaceBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.gods_replaceBtn);
            Mvc.Open(HeroReplacePopupView.Name, heroUpModel);
        }

        /// <summary>
        /// 打开天赋界面
        /// </summary>
        /// <param name="context"></param>
        void OnClickTalentBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.never_impulseBtn);
            Mvc.Open(TalentTreeView.Name, heroUpModel);
        }




        /// <summary>
        /// After a deployment change the list is reloaded; IndexOf gives -1 when the selected hero
        /// is not in the new list.
        /// </summary>
        private void OnHeroUpBurst(System.Object data)
        {
            upHeros = selfDB.GetUpList(SortConst.HeroUpSort1);
            container.m_container.numItems = upHeros.Count + 1;
            // model 是空的时候才设置，因为有可能会在领取英雄的时候，没有英雄，这里会触发没法上阵
            if (heroUpModel == null && upHeros.Count > 0)
            {
                InitSelectHero();
            }
            container.m_container.selectedIndex = upHeros.IndexOf(heroUpModel);
        }

        //初始化第一个英雄的信息
        void InitSelectHero()
        {
            // Needs upHeros to hold at least one hero, which both callers check; selects row 0 and
            // pushes that model to the header, panel and talent dot.
            heroUpModel = upHeros[0];
            heroContent.SetHeroUpModel(heroUpModel);
            RefreshBaseInfo();
            container.m_container.selectedIndex = 0;
            SetTalentRedPoint();
        }

        void OpenHeroSkill(EventContext context)
        {
            Mvc.Open(HeroSkillPopupView.Name, heroUpModel);
        }

        void OnClickShowHeroBtn(EventContext context)
        {
            Mvc.Open(HeroPrepareListPopupView.Name);
        }

        private void OnClickUpHeroItem(EventContext context)
        {
            var item = (GObject)context.data;
            //打开界面
            if(item.data == null){
                // The add cell carries null data, so this path opens the hero package popup and
                // returns the selection to the previously chosen hero.
                Mvc.Open(HeroPackagePopupView.Name);
                container.m_container.selectedIndex = lastSelectHeroIndex;
                return;
            }
            lastSelectHeroIndex = container.m_container.selectedIndex;
            heroUpModel = (HeroUpModel)item.data;

            RefreshBaseInfo();
            heroContent.SetHeroUpModel(heroUpModel);
            SetTalentRedPoint();

            //清理上一次的英雄的战斗属性显示
            var battleAttr = container.m_heroModule.m_battleAttr;
            // Data is cleared as well as text because GetHeroFightAttribute compares new values
            // with child.data to decide on the increase animation; without this a switch of hero
            // could animate against the previous hero's numbers.
            for (int i = 0; i < battleAttr.numChildren; i++)
            {
                var obj = battleAttr.GetChildAt(i);
                if (obj.name.Contains("battleAttr"))
                {
                    obj.text = "";
                    obj.data = null;
                }
            }
        }

        private void UpHeroItemRenderer(int index, FairyGUI.GObject item)
        {
            var cell = item.Cast<UI_HeroHeadItem>();
            // Index Count is the extra add cell; its null data is what OnClickUpHeroItem uses to
            // tell it apart. A tracking dot is sent each time this cell is rendered.
            if (index == upHeros.Count)
            {
                DotManager.PlayerDot(DotConst.gods_plusBtn);
                cell.m_isAddBtn.selectedIndex = 1;
                cell. data = null;
                return;
            }
            var heroHeadBtn = cell.m_heroHeadBtn.Cast<UI_heroHeadBtn>();
            cell.m_isAddBtn.selectedIndex = 0;
            var heroModel = upHeros[index];
            cell.data = heroModel;
            UICommonUtils.SetHeroAvatar(heroHeadBtn, heroModel);
            cell.m_type.url = "";
        }

        private void GetHeroFightAttribute(System.Object data)
        {
            var response = (GetHeroFightAttributeResponse)data;
            // Keys of dic are attribute ids, each shown in the child named "battleAttr" plus the
            // id; ids with no such child or no table row are skipped.
            Dictionary<int, double> dic = DB.HeroDB.GetBattleAttrs(response.fightStrcut);
            var battleAttr = container.m_heroModule.m_battleAttr;

            container.m_totalFightPower.text = "" + heroUpModel.totalFightPower;
            container.m_heroModule.m_battleAttr.m_totalFightPower.text = "" + heroUpModel.totalFightPower;

            // Text is cleared first so attributes absent from this reply stay blank.
            for (int i = 0; i < battleAttr.numChildren; i++)
            {
                var obj = battleAttr.GetChildAt(i);
                if (obj.name.Contains("battleAttr"))
                {
                    obj.text = "";
                }
            }
            //属性描述
            foreach (var item in dic.ToArray())
            {
                var attrTable = TableManager.GetAttrData(item.Key);
                var child = battleAttr.GetChild("battleAttr" + item.Key).Cast<UI_BattleAttrItem>();
                if (attrTable != null && child != null)
                {
                    // Percentage attributes arrive as fractions: a value of 0.125 with unit "%"
                    // shows the name followed by 12.5%, while other units show the raw value.
                    child.m_value.text = attrTable.unit == "%" ? $"{attrTable.name}：{item.Value * 100:F1}{attrTable.unit}" : $"{attrTable.name}：{item.Value}";
                    //播放属性增加特效
                    if (child.data != null && item.Value > (double)child.data)
                    {
                        UICommonUtils.PlayOnceClip(child.m_floatClip);
                        UICommonUtils.PlayOnceClip(child.m_upClip);

                    }
                    // Stored after the check above so the next reply compares against this value;
                    // the clips play only when an earlier value exists and the new one is larger.
                    child.data = item.Value;
                }
            }
        }

        /// <summary>
        /// Closing this view also closes MainTaskIconView.
        /// </summary>
        public override void OnClose()
        {
            Mvc.Close(MainTaskIconView.Name, false);
        }
    }
}
