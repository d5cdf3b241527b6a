/*
 * Shows one hero's details in a popup, filled from one of four argument shapes passed to OnOpen:
 * an upped hero, a bag hero, a robot hero id or a hero manual id. OnOpen stores the argument in
 * arg, then fills the avatar, attribute ranges and hero text through SetRangeInfo and SetHeroInfo.
 * Each button handler later casts arg back to the one shape it serves and returns silently for any
 * other. Button actions send socket requests or open other views, and most then close the popup;
 * an S_HeroBreakDown command also closes it.
 */
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;
using System.Collections.Generic;
using Script.game.constant;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.fairy;
using game.ui.HeroInfoPopup;
using game.tab;
using UnityEngine;
using game.ui.Common;
using game.model;
using game.constant;
using com.fentavan.manager;
using LitJson;
using game.protocol;
using Newtonsoft.Json;

namespace game
{
    public class HeroInfoPopupView : FairyBaseView<UI_HeroInfoPopupView, HeroDB, HeroModule>
    {
        public static readonly string Name = typeof(HeroInfoPopupView).FullName;

        /// <summary>
        /// Holds the last OnOpen parameter; the handlers decide whether to act from its runtime
        /// type, so a parameter of any other type leaves the view unfilled and every button inert.
        /// </summary>
        private object arg;

        /// <summary>
        /// Argument for a hero already in the up list; type is copied into the m_type controller to
        /// pick the popup layout.
        /// </summary>
        public class UpHeroInfo
        {
            public HeroUpModel heroUpModel;
            public int type = 1;
        }

        /// <summary>
        /// Argument for a hero from the bag; only this shape enables the confirm, recycle and
        /// comparison buttons, and type picks the layout just as in UpHeroInfo.
        /// </summary>
        public class BagHeroInfo
        {
            public HeroBagModel heroBagModel;
            public int type = 1;
        }

        /// <summary>
        /// Argument that carries only a table id, so every shown value comes from the hero config
        /// rather than from server data.
        /// </summary>
        public class RobotHeroInfo
        {
            public int heroTid;
        }

        /// <summary>
        /// Argument from the hero manual; only this shape enables the first-get reward claim in
        /// OnClickRewardItem.
        /// </summary>
        public class ManualHeroInfo
        {
            public int heroTid;
        }

        public HeroInfoPopupView()
        {
            resPath = "ui/HeroInfoPopup";
            this.layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            HeroInfoPopupBinder.BindAll();
            InitContainer(UI_HeroInfoPopupView.CreateInstance());

            showBgMask(0.8f, 0, 0, 750, 1334);

            // The close button lives inside the generic popup frame component, hence the cast
            // before the handler is added.
            container.m_window.FCast<UI_PopupFrame>().m_closeBtn.onClick.Add(Close);

            container.m_btn.onClick.Add(OnClickBtn);
            container.m_rewardItem.onClick.Add(OnClickRewardItem);
            container.m_noUpRecycleBtn.onClick.Add(onClickHeroRecycle);
            container.m_recycleBtn.onClick.Add(onClickHeroRecycle);
            container.m_comparisonBtn.onClick.Add(onClickHeroComParison);
        }

        private void onClickHeroComParison()
        {
            var o = arg as BagHeroInfo;
            if (o == null)
            {
                return;
            }

            // Only bag heroes can be compared; the bag model is handed over as the comparison
            // view's parameter.
            Mvc.Open(HeroComparisonView.Name, o.heroBagModel);
        }

        private void onClickHeroRecycle()
        {
            var o = arg as BagHeroInfo;
            if (o == null)
            {
                return;
            }

            GameLog.WenDebug("回收");
            // BagResolveView takes a list of ids, so the single hero is wrapped in a one-element
            // list.
            List<string> list = new List<string>();

            list.Add(o.heroBagModel.netData.id);
            var resolveArg = new BagResolveView.Arg()
            {
                itemType = 1,
                type = 1,
                data = list,
            };
            Mvc.Open(BagResolveView.Name, resolveArg);
        }

        private void OnClickRewardItem()
        {
            var o = arg as ManualHeroInfo;
            if (o == null)
            {
                return;
            }

            // The early return keeps a reward that IsDrewInManual already reports as claimed from
            // being requested a second time.
            var cfg = TableManager.GetHeroData(o.heroTid);
            if (selfDB.IsDrewInManual(cfg.id)) { return; }

            // The server reply S_DrawGatherHero is what HeroManualPopupView listens for to refresh
            // its rows and red dots; this popup closes without waiting for it.
            SocketRequests.DrawGatherHero(cfg.id);

            Close();
        }

        private void OnClickBtn()
        {
            var o = arg as BagHeroInfo;
            if (o == null) { return; }

            var heroBagModel = o.heroBagModel;
            // OnOpen uses the same check to set the button label, so the request matches the text
            // the player saw: with no hero of this kind upped the hero is added through
            // HeroUpBurst, otherwise HeroReplace is sent.
            if (!selfDB.HaveUppedTheKindOfHero(heroBagModel))
            {
                DotManager.PlayerDot(DotConst.affirm_joinBtn);
                SocketRequests.HeroUpBurst(heroBagModel.netData.id);
            }
            else
            {
                SocketRequests.HeroReplace(heroBagModel.netData.id);
            }

            Close();
        }

        public override void OnOpen(object param)
        {
            arg = param;
            if (arg is UpHeroInfo)
            {
                UpHeroInfo upHero = (UpHeroInfo)arg;
                var quality = upHero.heroUpModel.GetQuality();
                var aptitude = upHero.heroUpModel.GetAptitude();
                var n = upHero.heroUpModel.bagData.netData;

                // The argument's type field picks the layout; robot heroes use -1 and manual
                // heroes use 0 further down.
                container.m_type.selectedIndex = upHero.type;
                UICommonUtils.SetHeroAvatar(container.m_avatar, upHero.heroUpModel);
                // An owned hero shows server values: power, spirit and physique from netData plus
                // the model's aptitude.
                SetRangeInfo(quality, n.power.ToString(), n.spirit.ToString(), n.physique.ToString(), aptitude.ToString());
                SetHeroInfo(upHero.heroUpModel.cfgData, quality);
            }
            else if (arg is BagHeroInfo)
            {
                BagHeroInfo upHero = (BagHeroInfo)arg;
                var quality = upHero.heroBagModel.GetQuality();
                var aptitude = upHero.heroBagModel.GetAptitude();
                var n = upHero.heroBagModel.netData;

                container.m_type.selectedIndex = upHero.type;
                UICommonUtils.SetHeroAvatar(container.m_avatar, upHero.heroBagModel);
                SetRangeInfo(quality, n.power.ToString(), n.spirit.ToString(), n.physique.ToString(), aptitude.ToString());
                SetHeroInfo(upHero.heroBagModel.cfgData, quality);
                container.m_btn.text = selfDB.HaveUppedTheKindOfHero(upHero.heroBagModel) ? "确认替换" : "确认加入";
            }
            else if (arg is RobotHeroInfo)
            {
                RobotHeroInfo upHero = (RobotHeroInfo)arg;

                var cfg = TableManager.GetHeroData(upHero.heroTid);
                // A robot hero has no model, so its display quality is derived from the config
                // quality through HeroDB, while the raw config quality is what appears as the
                // aptitude value.
                var quality = DB.HeroDB.GetHeroQuality(cfg.quality);

                // Robot heroes use -1 rather than a layout index, unlike every other argument
                // shape.
                container.m_type.selectedIndex = -1;

                UICommonUtils.SetHeroAvatar(container.m_avatar, upHero.heroTid, true);
                SetRangeInfo(quality, cfg.strength.ToString(), cfg.spirit.ToString(), cfg.stamina.ToString(), cfg.quality.ToString());
                SetHeroInfo(cfg, quality);
            }
            else if (arg is ManualHeroInfo)
            {
                ManualHeroInfo upHero = (ManualHeroInfo)arg;

                var cfg = TableManager.GetHeroData(upHero.heroTid);
                // firstGetReward is read as a pair, index 0 the item table id and index 1 the
                // count; for example [1001, 50] shows item 1001 with a count of 50 on the reward
                // icon.
                var item = TableManager.GetItemData(cfg.firstGetReward[0]);
                var count = cfg.firstGetReward[1];
                // Manual heroes take their quality from the config color field rather than from a
                // model.
                var quality = cfg.color;

                container.m_type.selectedIndex = 0;
                UICommonUtils.SetHeroAvatar(container.m_avatar, upHero.heroTid);
                // Empty strings leave only the labels and ranges in the attribute lines and an
                // empty aptitude value.
                SetRangeInfo(quality, "", "", "", "");
                UICommonUtils.SetPropsIcon(container.m_rewardItem, item.quality, item.icon, count);
                SetHeroInfo(cfg, quality);

                // The reward red dot stays lit until IsDrewInManual reports the reward claimed,
                // the same check OnClickRewardItem uses to refuse a second claim.
                container.m_rewardItemRed.visible = !selfDB.IsDrewInManual(cfg.id);
            }

            // Registered on each open; when the server reports a hero breakdown the popup closes
            // through CloseView.
            onCmd(CmdConst.S_HeroBreakDown, CloseView);
        }

        /// <summary>
        /// Fills the text and icons that depend only on config data; quality is used only to colour
        /// the name. The job name is looked up by hero id, while the job icon uses cfgData.job.
        /// </summary>
        private void SetHeroInfo(HeroBean cfgData, int quality)
        {
            container.m_story.text = cfgData.story;
            container.m_skillDesc.text = DB.HeroDB.GetSkillTip(cfgData.skillId);
            container.m_campType.url = UICommonUtils.GetCampIconUrl(cfgData.camp);
            container.m_damageType.url = UICommonUtils.GetDamageUrl(cfgData.damageType);
            container.m_jobType.url = UICommonUtils.GetWhiteJobIconUrl(cfgData.job);
            container.m_job.SetVar("name", DB.HeroDB.GetJobName(cfgData.id)).FlushVars();
            container.m_name.text = ColorQualityUtils.GetStrByQuality(quality, cfgData.name);
        }

        /// <summary>
        /// Writes the three attribute lines and the aptitude line with the allowed range for the
        /// given quality from the hero group table. When no group row exists for that quality, each
        /// range is shown as ??? instead. With attrMin 10 and attrMax 20, a power of 15 renders as
        /// the strength label followed by 15(10~20). The fourth and fifth attribute lines are
        /// cleared on both paths.
        /// </summary>
        private void SetRangeInfo(int quality, string power, string spirit, string physique, string aptitude)
        {
            var groupBean = TableManagerExt.GetHeroGroupBean(quality);
            if (groupBean == null)
            {
                container.m_attr1.text = "力量：" + power + "(" + "???" + "~" + "???" + ")";
                container.m_attr2.text = "精神：" + spirit + "(" + "???" + "~" + "???" + ")";
                container.m_attr3.text = "体质：" + physique + "(" + "???" + "~" + "???" + ")";
                container.m_attr4.text = "";
                container.m_attr5.text = "";
                container.m_aptitude.SetVar("value", aptitude).SetVar("min", "???").SetVar("max", "???").FlushVars();
            }
            else
            {
                container.m_attr1.text = string.Format("力量：{0}({1}~{2})", power, groupBean.attrMin, groupBean.attrMax);
                container.m_attr2.text = string.Format("精神：{0}({1}~{2})", spirit, groupBean.attrMin, groupBean.attrMax);
                container.m_attr3.text = string.Format("体质：{0}({1}~{2})", physique, groupBean.attrMin, groupBean.attrMax);
                container.m_attr4.text = "";
                container.m_attr5.text = "";
                container.m_aptitude.SetVar("value", aptitude.ToString()).SetVar("min", groupBean.qualityMin.ToString()).SetVar("max", groupBean.qualityMax.ToString()).FlushVars();
            }
        }

        /// <summary>
        /// Adapter with the object parameter that onCmd handlers take.
        /// </summary>
        private void CloseView(object data)
        {
            Close();
        }
    }
}
