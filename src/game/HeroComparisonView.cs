/*
 * Shows a side-by-side comparison between a deployed hero and a candidate hero from the bag, and
 * lets the player swap the candidate in. OnOpen takes either the bag hero directly or an Arg
 * wrapper, and looks up the matching deployed hero from HeroDB. It then requests the candidate's
 * attributes from the server and registers SetUpheroData for the reply. When the reply arrives,
 * SetViewData fills the left column from the deployed hero's local data and the right column from
 * the response, and SetUrl picks an up, down or empty arrow for each compared value.
 */
using UnityEngine;

using game.ui.HeroComparison;
using FairyGUI;
using game.constant;
using game.protocol;
using game.model;
using game.proto;
using game.tab;
using game.fairy;
using com.fentavan.mvc;

namespace game
{
    public class HeroComparisonView : FairyBaseView<UI_HeroComparisonView, HeroDB, HeroModule>
    {
        public readonly static string Name = typeof(HeroComparisonView).FullName;

        /// <summary>
        /// Candidate hero from the bag; its netData.id keys both the attribute request in OnOpen
        /// and the replace request in UpHeroOnClick.
        /// </summary>
        private HeroBagModel currentHeroModel;
        /// <summary>
        /// Deployed hero that the candidate would replace, found from the candidate in OnOpen
        /// through GetHeroUpModelByHeroBagModel.
        /// </summary>
        private HeroUpModel upHeroModel;
        private GetHeroBagAttrResponse currentHeroData;
        private FightAttributeStruct upHeroData;

        /// <summary>
        /// Alternative open parameter: passing it instead of a bare HeroBagModel also switches the
        /// mode controller to index 1.
        /// </summary>
        public class Arg
        {
            public int type;
            public HeroBagModel heroBagModel;
        }

        public HeroComparisonView()
        {
            resPath = "ui/HeroComparison";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;
        }
        public override void Init()
        {
            HeroComparisonBinder.BindAll();
            InitContainer(UI_HeroComparisonView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);


            container.m_noUpRecycleBtn.onClick.Add(UpHeroOnClick);
            container.m_closeBtn.onClick.Add(OnClickClose);
        }

        private void OnClickClose()
        {
            Close();
        }

        /// <summary>
        /// Sends the replace request, then closes this view and HeroReplacePopupView without
        /// waiting for a server reply.
        /// </summary>
        private void UpHeroOnClick()
        {
            GameLog.WenDebug("上阵");
            SocketRequests.HeroReplace(currentHeroModel.netData.id);
            Close();
            Mvc.Close(HeroReplacePopupView.Name, false);
        }

        public override void OnOpen(object param)
        {
            // The two casts are tried independently: a bare HeroBagModel sets the candidate and
            // keeps the default mode, while an Arg sets it and selects mode 1.
            var currentHero = param as HeroBagModel;
            if (currentHero != null)
            {
                currentHeroModel = currentHero;
            }
            Arg args = param as Arg;
            if (args != null)
            {
                container.m_mode.selectedIndex = 1;
                currentHeroModel = args.heroBagModel;
            }


            upHeroModel = selfDB.GetHeroUpModelByHeroBagModel(currentHeroModel);

            // The attribute numbers are filled only once the server answers, and m_allInfoGroup is
            // made visible only in SetViewData at that point.
            SocketRequests.GetHeroBagAttr(currentHeroModel.netData.id);

            onCmd(CmdConst.S_GetHeroBagAttr, SetUpheroData);
        }

        private void SetUpheroData(object data)
        {
            var upData = (GetHeroBagAttrResponse)data;
            currentHeroData = upData;
            upHeroData = DB.HeroDB.GetBattleAttr(upHeroModel.cfgData.id);
            SetViewData(currentHeroModel, upHeroModel, upData, upHeroData);
        }

        /// <summary>
        /// The parameter named currentHeroData is the candidate HeroBagModel and hides the field of
        /// the same name, which holds the server response; inside this method the response is
        /// currentHeroAttr.
        /// </summary>
        private void SetViewData(HeroBagModel currentHeroData, HeroUpModel upHero, GetHeroBagAttrResponse currentHeroAttr, FightAttributeStruct upHeroFightAttr)
        {
            //英雄现有属性、图标等
            UICommonUtils.SetHeroAvatar(container.m_upHeroBtn, upHero.bagData);
            container.m_upHeroFightPower.text = "" + upHero.fightPower;
            container.m_upHeroNameTxt.text = ColorQualityUtils.SetTextByNum((int)NorQuaEnum.Brown, upHero.cfgData.name);
            container.m_upHeroOccupationtTxt.text = $"职业：{upHero.bagData.jobName}";
            container.m_heroAptitudesTxt.text = $"资质：{upHero.GetAptitude()}";
            //基础属性
            var heroInitData = DB.HeroDB.GetHeroBaseAttrs(upHero.cfgData.id);
            container.m_leftBaseAttr.SetVar("power", "" + upHero.bagData.netData.power).SetVar("spirit", "" + upHero.bagData.netData.spirit)
                .SetVar("physique", "" + upHero.bagData.netData.physique).FlushVars();
            // Left fight attributes come from the base table for the deployed hero's config id,
            // while the right column shows the server's values for the candidate.
            container.m_leftFightAttr.SetVar("hp", $"" + heroInitData.basicHp).SetVar("atk_phy", $"" + heroInitData.basicAtk)
                .SetVar("atk_mag", $"" + heroInitData.basicMAtk).SetVar("def_phy", $"" + heroInitData.basicDc)
                .SetVar("def_mag", $"" + heroInitData.basicMdc).FlushVars();

            //当前英雄信息、属性
            UICommonUtils.SetHeroAvatar(container.m_currentHeroBtn, currentHeroData);
            container.m_currentHeroFightPower.text = "" + currentHeroAttr.power;
            container.m_currentHeroNameTxt.text = ColorQualityUtils.SetTextByNum((int)NorQuaEnum.Brown, currentHeroData.cfgData.name);
            container.m_currentHeroOccupationtTxt.text = $"职业：{currentHeroData.jobName}";
            container.m_currentHeroAptitudesTxt.text = $"资质：{currentHeroData.GetAptitude()}";
            container.m_rightBaseAttr.SetVar("power", "" + currentHeroData.netData.power).SetVar("spirit", "" + currentHeroData.netData.spirit)
                .SetVar("physique", "" + currentHeroData.netData.physique).FlushVars();
            container.m_rightFightAttr.SetVar("hp", $"" + currentHeroAttr.basicHp).SetVar("atk_phy", $"" + currentHeroAttr.basicAtk)
                .SetVar("atk_mag", $"" + currentHeroAttr.basicMAtk).SetVar("def_phy", $"" + currentHeroAttr.basicDc)
                .SetVar("def_mag", $"" + currentHeroAttr.basicMdc).FlushVars();
            // Each arrow is SetUrl(candidate, deployed): a candidate hp of 1200 against 1000 gives
            // buff-up, 900 against 1000 gives buff-down, and equal values clear the icon.
            container.m_hpCompare.url = SetUrl(currentHeroAttr.basicHp, heroInitData.basicHp);
            container.m_atk_phyCompare.url = SetUrl(currentHeroAttr.basicAtk, heroInitData.basicAtk);
            container.m_atk_magCompare.url = SetUrl(currentHeroAttr.basicMAtk, heroInitData.basicMAtk);
            container.m_def_phyCompare.url = SetUrl(currentHeroAttr.basicDc, heroInitData.basicDc);
            container.m_def_magCompare.url = SetUrl(currentHeroAttr.basicMdc, heroInitData.basicMdc);
            container.m_fightCompare.url = SetUrl(currentHeroAttr.power, upHero.fightPower);
            container.m_allInfoGroup.visible = true;
            //属性对比符号
            container.m_upDownFlag0.url = SetUrl(currentHeroData.netData.power, upHero.bagData.netData.power);
            // Base stat and aptitude arrows keep the same candidate-first order, comparing the bag
            // data of both heroes.
            container.m_upDownFlag1.url = SetUrl(currentHeroData.netData.spirit, upHero.bagData.netData.spirit);
            container.m_upDownFlag2.url = SetUrl(currentHeroData.netData.physique, upHero.bagData.netData.physique);
            container.m_upDownFlag3.url = SetUrl(currentHeroData.GetAptitude(), upHero.GetAptitude());
        }

        /// <summary>
        /// Returns an empty url for equal values so the loader shows nothing; otherwise it returns
        /// the common "buff-up" icon when currentNum is larger and "buff-down" when it is smaller.
        /// </summary>
        public string SetUrl(int currentNum, int upNum)
        {
            if (currentNum == upNum)
                return "";
            //需要换装
            if (currentNum > upNum)
                return UICommonUtils.GetCommonUrl("buff-up");
            //不换装
            if (currentNum < upNum)
                return UICommonUtils.GetCommonUrl("buff-down");

            return null;
        }
    }
}
