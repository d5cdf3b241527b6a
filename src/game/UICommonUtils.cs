/*
 * Static UI helpers that turn config-table rows (read through TableManager) and player data (read
 * through DB) into FairyGUI widget state. They build icon and frame URLs, fill item, equip, hero,
 * wing and reward widgets, and attach click handlers that open views through Mvc.Open, reading an
 * argument object stored earlier in the clicked widget's data. Many overloads turn an id or a
 * model into plain values and pass them to one final overload that writes the widget, so a display
 * change usually belongs in that final overload. Other helpers format large numbers, build
 * battle-report lines, check text against a filter-word list, fill skill descriptions and sort
 * equipment by a stored sort setting.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using SimpleJSON;
using game.proto;
using System.Linq;
using game.model;
using game.tab;
using game.ui.Common;
using com.fentavan.mvc;
using Script.game.module.tips;
using static UnityEngine.UI.Dropdown;
using Script.game.constant;

namespace game
{
    /// <summary>
    /// Has only static members and no fields of its own. Each helper writes straight to the widgets
    /// passed in, and the only state carried between calls is what is left in a widget's data or
    /// click listeners.
    /// </summary>
    public class UICommonUtils
    {
        //举报统计获取
		public static string GetReportContent(game.fight.role.FightRole attackRole, game.fight.role.FightRole beAttackedRole, HarmStruct harm, SkillResultStruct skillStruct)
        {
            
            // If either role is null the result is an empty string. Otherwise the two display
            // names, the effect type and the amount go to GetOneReport.
            if (attackRole != null && beAttackedRole != null)
            {
                string attackRoleName = attackRole.data.name;
                string beAttackedRoleName = beAttackedRole.data.name;

                // The harm's effect type decides which sentence template GetOneReport uses, as it
                // picks the branch in FightProcess.harmHandle.
                int type = harm.type;

                // The amount is passed on unchanged. For the two rage types its sign decides
                // between the decrease and the increase wording.
                int harmNum = harm.harm;


                return GetOneReport(attackRoleName, beAttackedRoleName, type, harmNum);
            }
            return ""; 
        }

        /// <summary>
        /// Builds one report line ending in a newline, with the template picked by the effect type.
        /// An effect type that matches no branch gives an empty string. Amounts sit inside FairyGUI
        /// UBB color tags: one green for healing and life steal, red for damage, and another green
        /// for rage.
        /// </summary>
        private static string GetOneReport(string attackRoleName, string beAttackedRoleName, int type, int harm)
        {
            string content = "";
            if (type == SkillEffectConst.Add_Hp_Type)
            {
                content = string.Format("{0}对{1}治疗回复了[color=#00A600]{2}[/color]生命\n", attackRoleName, beAttackedRoleName, harm);
            }
            else if (type == SkillEffectConst.Suck_Blood_Type || type == SkillEffectConst.Act_Add_Hp_Type)
            {
                // Life steal and the active heal type share one template that holds only the
                // attacker's name and the amount. The target name is not used here.
                content = string.Format("{0}成功窃取了[color=#00A600]{1}[/color]生命\n", attackRoleName, harm);
            }
            else if (type == SkillEffectConst.Harm_Type)
            {  //造成扣血
                content = string.Format("{0}对{1}造成了[color=#BA2D2B]{2}[/color]伤害\n", attackRoleName, beAttackedRoleName, harm);
            }
            else if (type == SkillEffectConst.Dodge_Harm_Type)
            {  //闪避
                // A dodge line shows no amount and names the target first, then the attacker.
                content = beAttackedRoleName + "成功闪避了" + attackRoleName + "的攻击\n";
            }
            else if (type == SkillEffectConst.Add_Mp_Type)
            {
                // A negative amount uses the decrease template with its sign flipped, so -30
                // prints 30. Zero or a positive amount uses the increase template.
                if (harm < 0)
                {
                    content = string.Format("{0}对{1}减少了[color=#0E8621]{2}[/color]点怒气\n", attackRoleName, beAttackedRoleName, -harm);
                }
                else
                {
                    content = string.Format("{0}对{1}增加了[color=#0E8621]{2}[/color]点怒气\n", attackRoleName, beAttackedRoleName, harm);
                }
            }
            else if (type == SkillEffectConst.Act_Add_Mp_Type)
            {
                // The active rage type puts the attacker's name in both name slots, so the line
                // reports the change on the attacker itself.
                if (harm < 0)
                {  //自己减少怒气
                    content = string.Format("{0}对{1}减少了[color=#0E8621]{2}[/color]点怒气\n", attackRoleName, attackRoleName, -harm);
                }
                else
                {
                    content = string.Format("{0}对{1}增加了[color=#0E8621]{2}[/color]点怒气\n", attackRoleName, attackRoleName, harm);
                }
            }
            return content;
        }

        /// <summary>
        /// EventListener.Set removes any earlier click listeners before adding this one, so calling
        /// it again on the same button leaves only the newest callback.
        /// </summary>
        public static void SetButton(GObject button, EventCallback1 callback)
        {
            button.onClick.Set(callback);
        }

        /// <summary>
        /// Starts from the skill's tip text and fills the placeholders {vulue1} to {vulue5} from
        /// the strengthen row for the given level. lv counts from 1, so lv 3 reads config.lv[2] as
        /// the strengthen id. An unknown skill gives an empty string, and a skill with no level
        /// list gives the raw tip text.
        /// </summary>
        public static string GetArtifactSkillDescribe(int skillId, int lv)
		{
			XqSkillBean config =TableManager.GetXqSkillData(skillId);
            string baseStr= "";
            if (config != null)
            {
                baseStr = config.skill_tips;
                if (config.lv==null)
                {
                    return baseStr;
                }

                // A level beyond the list length leaves every placeholder in the text. Inside the
                // list, lv must be at least 1 so that lv - 1 is a valid index.
                if (config.lv.Count>=lv)
                {
                    XqSkillStrengthenBean config2 = TableManager.GetXqSkillStrengthenData(config.lv[lv - 1]);
                    if (config2!=null)
                    {
                        // A value of zero or less is not filled in, so its placeholder stays in
                        // the returned text.
                        if (baseStr.Contains("{vulue1}") && config2.value1 > 0)
                        {
                            baseStr = baseStr.Replace("{vulue1}", config2.value1.ToString());
                        }
                        if (baseStr.Contains("{vulue2}") && config2.value2 > 0)
                        {
                            baseStr = baseStr.Replace("{vulue2}", config2.value2.ToString());
                        }
                        if (baseStr.Contains("{vulue3}") && config2.value3 > 0)
                        {
                            baseStr = baseStr.Replace("{vulue3}", config2.value3.ToString());
                        }

                        if (baseStr.Contains("{vulue4}") && config2.value4 > 0)
                        {
                            baseStr = baseStr.Replace("{vulue4}", config2.value4.ToString());
                        }

                        if (baseStr.Contains("{vulue5}") && config2.value5 > 0)
                        {
                            baseStr = baseStr.Replace("{vulue5}", config2.value5.ToString());
                        }
                    }
                }
            }
            return baseStr;
        }

        /// <summary>
        /// Switches the reward cell between the equip layout (type 3), the hero layout (type 4) and
        /// the plain item layout using the m_type controller. It uses the player's own record from
        /// DB when the uid is found, and otherwise a model built from the template id. ui must be a
        /// UI_RewardItem for its fields to be reached, and a null model returns before anything is
        /// changed.
        /// </summary>
        public static void SetRewardItem(GComponent ui, NewItemModel model, bool showLv = true)
        {
            UI_RewardItem item = ui as UI_RewardItem;
            if (model == null)
            {
                return;
            }
            // Controller page 2 is the equip layout. The reward count is copied onto the equip
            // model before it is drawn, and the count overlay shows only when the count is above
            // zero.
            if (model.type==3)
            {
                item.m_type.selectedIndex = 2;
                NewEquipModel equip = null;
                // When the uid is not in the player's equipment store, a model is built from the
                // template id so that unowned rewards can still be drawn.
                if (DB.NewEquipDB.GetEquip(model.uid) == null)
                {
                    equip = new NewEquipModel().SetEquipLocalData(model.tid);
                }
                else
                {
                    equip = DB.NewEquipDB.GetEquip(model.uid);
                }
                equip.count = model.count;
                SetNewEquipIcon(item.m_equip, equip, showLv, model.count > 0);
            }
            else if (model.type == 4)
            {
                // Page 1 is the hero layout. A hero not in the player's store is built from the
                // template id, with 0 as the second argument.
                item.m_type.selectedIndex = 1;
                NewHeroModel hero = null;
                if (DB.NewHeroDB.GetHero(model.uid) == null)
                {
                    hero = new NewHeroModel().SetHeroLocalData(model.tid, 0);
                }
                else
                {
                    hero = DB.NewHeroDB.GetHero(model.uid);
                }
                SetNewHeroIcon(item.m_hero, hero);

            }
            else
            {
                // Every other type uses page 0. model.count is passed as the gold amount, so an
                // item with tid 3 shows this count rather than the player's current gold, unless
                // the count is -1.
                item.m_type.selectedIndex = 0;
                SetNewItemIcon(item.m_item, model, model.count, model.count > 0);
            }
        }

        //播放一次
        public static void PlayOnceClip(GMovieClip clip, System.Action callback = null)
        {
            // The callback is kept in the clip's data so that HideClip, a shared static handler,
            // can find it when playback ends. This replaces anything else stored in that data.
            clip.data = callback;//需要的时候转化为一种callback函数类型
            clip.visible = true;
            // onPlayEnd.Set replaces earlier end listeners, so replaying the same clip does not
            // stack HideClip calls.
            clip.onPlayEnd.Set(HideClip);
            // The settings are start frame 0, end -1 (the last frame), one loop and end-at -1. The
            // clip plays once through and then raises onPlayEnd.
            clip.SetPlaySettings(0, -1, 1, -1);
        }


        /// <summary>
        /// Hides the clip that finished and then runs the callback stored by PlayOnceClip. When the
        /// data is not null it must be a System.Action.
        /// </summary>
        private static void HideClip(EventContext context)
        {
            GObject clip = context.sender as GObject;
            clip.visible = false;
            if (clip.data!=null)
            {
                (clip.data as System.Action)();
            }
        }
        /// <summary>
        /// 设置英雄星级
        /// </summary>
        /// <param name="listUI"></param>
        /// <param name="star"></param>
        /// <param name="awakenLv">觉醒等级</param>
        public static void SetHeroStar(GList listUI, int quality, int star, int awakenLv)
        {
            // While star is below quality, quality slots are shown: the first star slots use page
            // 0 and the rest use page 2. For example, quality 5 with star 3 gives pages 0,0,0,2,2.
            // Once star reaches quality, star slots are shown and the first awakenLv of them use
            // page 1. For example, star 6 with awaken 2 gives pages 1,1,0,0,0,0.
            if (star < quality)
            {
                listUI.numItems = quality;
                for (int i = 0; i < quality; i++)
                {
                    // numItems is set first so the list creates or removes children and
                    // GetChildAt(i) exists for every index read in the loop.
                    UI_StarIcon starItem = listUI.GetChildAt(i) as UI_StarIcon;
                    if (i < star)
                    {
                        starItem.m_isRed.selectedIndex = 0;
                    }
                    else
                    {
                        starItem.m_isRed.selectedIndex = 2;
                    }
                }
            }
            else
            {
                listUI.numItems = star;
                for (int i = 0; i < star; i++)
                {
                    UI_StarIcon starItem = listUI.GetChildAt(i) as UI_StarIcon;
                    if (i < awakenLv)
                    {
                        starItem.m_isRed.selectedIndex = 1;
                    }
                    else
                    {
                        starItem.m_isRed.selectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Ranks 1 to 3 select controller pages 1 to 3 and write no number text. Ranks from 4 to
        /// lowestRank select page 4 and print the rank. Zero, negative ranks and ranks past
        /// lowestRank change nothing, so the view keeps whatever it showed before.
        /// </summary>
        public static void SetRankWord(UI_RankWord view, int rank, int lowestRank)
        {
            if (rank > 0 && rank <= 3)
            {
                view.m_c_rankNum.selectedIndex = rank;
                return;
            }
            if (rank > 3 && rank <= lowestRank)
            {
                view.m_c_rankNum.selectedIndex = 4;
                view.m_num.text = rank.ToString();
            }
        }

        /// <summary>
        /// The format is read, changed and assigned back, because assigning textFormat is what
        /// hands the new font to the field's setter.
        /// </summary>
        public static void SetFont(GTextField textField, string fontPath)
        {
            TextFormat format = textField.textFormat;
            format.font = fontPath;
            textField.textFormat = format;
        }

		/// <summary>
		/// 设置英雄信息
		/// </summary>
		/// <param name="view">UIusition.</param>
		/// <param name="heroTid">Hero tid.</param>
		public static void SetBattleUnit(UI_BattleUnit view, HeroUpModel heroUpModel)
		{
            // A null model clears the unit: empty avatar, -1 for quality, job, camp and damage
            // type, and no boss marking. Otherwise npc_type 2 marks the unit as a boss.
            if (heroUpModel == null)
            {
                SetBattleUnit(view, "", -1, -1, -1, -1, false, true, -1);
            }
            else
            {
                // Quality comes from the model's GetQuality rather than from the table, and job,
                // camp, damage type and avatar come from its config data.
                SetBattleUnit(view, heroUpModel.cfgData.avatar,heroUpModel.GetQuality(), heroUpModel.cfgData.job, heroUpModel.cfgData.camp,
                    heroUpModel.cfgData.damageType, heroUpModel.cfgData.npc_type == 2, true,
                    heroUpModel.netData.rank);
            }
        }


		/// <summary>
		/// 设置英雄信息
		/// </summary>
		/// <param name="view"></param>
		/// <param name="heroTid"></param>
		/// <param name="aptitude"></param>
		/// <param name="isPartner"></param>
		public static void SetBattleUnit(UI_BattleUnit view, int heroTid,int aptitude,bool isPartner,int rank=-1)
		{
			
			// Here quality comes from the aptitude value through DB.HeroDB.GetHeroQuality. When
			// the hero id has no table row, that quality is still applied while the icon ids are
			// -1.
			HeroBean config = TableManager.GetHeroData(heroTid);
			if (config == null)
			{
				SetBattleUnit(view, "",DB.HeroDB.GetHeroQuality(aptitude), -1, -1, -1, false,isPartner,rank);
			}
			else
			{
				SetBattleUnit(view, config.avatar, DB.HeroDB.GetHeroQuality(aptitude), config.job, config.camp,
					config.damageType, config.npc_type == 2, isPartner, rank);
			}
		}

        /// <summary>
        /// 设置英雄信息
        /// </summary>
        /// <param name="view"></param>
        public static void SetBattleUnit(UI_BattleUnit view, int heroTid, bool isMonster, bool isPartner, int rank = -1)
        {
            // This overload gets quality from the hero id and the monster flag. A missing row
            // gives -1 for every value, quality included.
            HeroBean config = TableManager.GetHeroData(heroTid);
            if (config == null)
            {
                SetBattleUnit(view, "", -1, -1, -1, -1, false, isPartner, rank);
            }
            else
            {
                SetBattleUnit(view, config.avatar, DB.HeroDB.GetHeroQuality(heroTid, isMonster), config.job, config.camp,
                    config.damageType, config.npc_type == 2, isPartner, rank);
            }
        }

        public static void SetBattleUnit(UI_BattleUnit view, string avatar, int quality, int job,
			int camp, int damageType, bool isBoss, bool isPartner, int rank)
		{
			view.m_avatar.url = UICommonUtils.GetHeroUrl84X84(avatar);
            view.m_jobType.url = string.Format("ui://Common/jobIconType{0}", job);
			view.m_campType.url = string.Format("ui://Common/campIconType{0}", camp);
			view.m_damageType.url = string.Format("ui://Common/damageIconType{0}", damageType);

			view.m_isBoss.visible = isBoss;
			// Boss units are scaled to 1.5 and all others are set back to 1, so a reused view
			// never keeps an earlier boss scale.
			if (isBoss)
			{
				view.SetScale(1.5f, 1.5f);
			}
			else
			{
				view.SetScale(1f, 1f);
			}
			UICommonUtils.SetHeroQualityFrame(view.m_frame, quality);
		}

		public static string GetNewHeroIconUrl(string url)
		{
			
			return "ui://NewHero/" + url;
		}

        /// <summary>
        /// 得到新的立绘图片地址
        /// </summary>
        /// <param name="tid">英雄表ID</param>
        /// <returns></returns>
        public static string GetHeroCardUrl(int tid)
        {
            // Looks up the role row and builds the card path from its avatar name. An unknown id
            // gives an empty string rather than a path.
            XqHeroRoleBean roleBean = TableManager.GetXqHeroRoleData(tid);
            if (roleBean != null)
            {
                return GetHeroCardUrl(roleBean.avatar);
            }
            return "";
        }
        /// <summary>
        /// 得到新的立绘图片地址
        /// </summary>
        /// <param name="url">立绘文件名</param>
        /// <returns></returns>
        public static string GetHeroCardUrl(string url)
        {
            return "icons/hero/card/" + url;
        }

        /// <summary>
        /// 设置翅膀按钮
        /// </summary>
        /// <param name="button"></param>
        /// <param name="equipModel"></param>
        public static void SetWingItemBtn(GButton button, EquipModel equipModel)
        {
            // Only slot position 7 is accepted. Any other equipment logs a message and returns
            // without touching the button. The equipment level is passed on as the wing table key.
            if(equipModel.equipConfig.pos != 7)
            {
                GameLog.WenDebug("不是翅膀，设置错误");
                return;
            }
            SetWingItemBtn(button, equipModel.itemConfig.id, equipModel.severData.equipLv);
        }

        /// <summary>
        /// The wing row is keyed by equipment level, not item id. It supplies the frame quality and
        /// the +N badge, while the item row supplies the icon. Both rows must exist for the lookups
        /// that follow.
        /// </summary>
        public static void SetWingItemBtn(GButton button, int tid, int equipLv)
        {

            UI_WingBtn btn = button as UI_WingBtn;
            WingsBean wingsBean = TableManager.GetWingsData(equipLv);
            ItemBean itemBean = TableManager.GetItemData(tid);

            btn.m_iron.url = "icons/equip/" + itemBean.icon;

            btn.m_frame.url = GetEquipFrameUrl(wingsBean.quality);
            // The badge and its background are hidden together when quality_0 is 0. The text is
            // written either way.
            btn.m_level.visible = btn.m_levelBg.visible = (wingsBean.quality_0 != 0);
            btn.m_level.text = string.Format("+{0}", wingsBean.quality_0);
        }

        /// <summary>
        /// 设置装备按钮
        /// </summary>
        /// <param name="button"></param>
        /// <param name="equipModel"></param>
        public static void SetEquipItemBtn(GButton button, EquipModel equipModel)
		{

			// Takes the server-side level, star, quality and identification state plus the
			// configured icon and damage type, and passes them to the value overload.
			SetEquipItemBtn(button,
				equipModel.severData.equipLv,
				equipModel.severData.equipStar,
				equipModel.severData.quality,
				equipModel.itemConfig.icon,
				equipModel.equipConfig.damageType,
				equipModel.severData.authenticate);
		}

        /// <summary>
        /// 设置装备按钮
        /// </summary>
        /// <param name="button"></param>
        /// <param name="equipLv"></param>
        /// <param name="equipStar"></param>
        /// <param name="quality"></param>
        /// <param name="iconStr"></param>
        /// <param name="damageType"></param>
        /// <param name="authenticate"></param>
		public static void SetEquipItemBtn(GButton button,
			int equipLv,int equipStar,int quality,string iconStr,int damageType,int authenticate)
		{
			// The button must be a UI_equipItem. The frame goes through GetEquipFrameUrl, so
			// quality is clamped to 1 to 7 for the frame only. The unidentified check further down
			// uses the unclamped value.
			UI_equipItem btn = button as UI_equipItem;
			btn.m_iron.url = UICommonUtils.GetProperty84X84Url(iconStr);

			btn.m_frame.url = UICommonUtils.GetEquipFrameUrl(quality);


            //星级
            if (equipStar <= 6)
            {
                // Up to 6 stars, each shown slot gets a gold icon.
                btn.m_start.numItems = equipStar;
                for (int i = 0; i < btn.m_start.numItems; i++)
                {
                    UI_EquipStarIcon star = btn.m_start.GetChildAt(i) as UI_EquipStarIcon;
                    star.m_starIcon.url =UICommonUtils.GetCommonUrl("gold_star");
                }
            }
            else
            {
                // Above 6 stars, all six slots are painted gold first, and then the first
                // equipStar - 6 are repainted red. For example, 8 stars gives red, red, gold,
                // gold, gold, gold.
                btn.m_start.numItems = 6;
                for (int i = 0; i < 6; i++)
                {
                    UI_EquipStarIcon star = btn.m_start.GetChildAt(i) as UI_EquipStarIcon;
                    star.m_starIcon.url = UICommonUtils.GetCommonUrl("gold_star");
                }

                for (int i = 0; i < equipStar - 6; i++)
                {
                    UI_EquipStarIcon star = btn.m_start.GetChildAt(i) as UI_EquipStarIcon;
                    star.m_starIcon.url = UICommonUtils.GetCommonUrl("red_star");
                }
            }

            // The +N level badge and its background show only from level 1 upward.
            btn.m_level.text = "+" + equipLv;
			btn.m_level.visible = equipLv >= 1;
			btn.m_levelBg.visible = equipLv >= 1;
			// The star background hides when no stars are shown.
			btn.m_equipStarBg.visible = btn.m_start.numItems != 0;
			btn.m_type.url = string.Format("ui://Common/damageIconType{0}", damageType);
			// The unidentified overlay and the dark shade appear only for quality 5 or higher with
			// authenticate 0. Lower qualities always hide both.
			if (quality >= 5)
			{
				btn.m_unidentified.visible = btn.m_blackShabe.visible = (authenticate == 0);
			}
			else
			{
				btn.m_unidentified.visible = btn.m_blackShabe.visible = (false);
			}
		}

		/// <summary>
		/// Shows a bare equip from its template id. Level and star are 0, so the badges and stars
		/// are hidden. authenticate defaults to 0, so quality 5 or higher shows the unidentified
		/// overlay unless a value is passed.
		/// </summary>
		public static void SetEquipItemBtn(GButton button, int tid, int quality,int authenticate = 0)
		{
			ItemBean itemConfig = TableManager.GetItemData(tid);
			EquipBean equipConfig = TableManager.GetEquipData(tid);
			SetEquipItemBtn(button, 0, 0, quality, itemConfig.icon, equipConfig.damageType, authenticate);
		}

        /// <summary>
        /// Job and avatar come from the role table and quality from the hero id and monster flag.
        /// Damage type is fixed at 0, and the level badges stay hidden because the levels default
        /// to -1.
        /// </summary>
        public static void SetHeroAvatar(GButton uiElement, int tid,bool isMonster=false)
        {
			
            XqHeroRoleBean model = TableManager.GetXqHeroRoleData(tid);
			SetHeroAvatar(uiElement, DB.HeroDB.GetHeroQuality(tid, isMonster), model.job, 0, model.avatar);
  
        }

		/// <summary>
		/// Quality comes from the aptitude value, while job, damage type and avatar come from the
		/// hero table row, which must exist.
		/// </summary>
		public static void SetHeroAvatar(GButton uiElement, int tid, int aptitude)
		{
			HeroBean model = TableManager.GetHeroData(tid);
			SetHeroAvatar(uiElement, DB.HeroDB.GetHeroQuality(aptitude), model.job, model.damageType, model.avatar);
		}


		/// <summary>
		/// Quality comes from the item table row that has the same id as the role row, so the id
		/// must exist in both tables.
		/// </summary>
		public static void SetHeroAvatar(GButton uiElement, int tid)
		{
			XqHeroRoleBean model = TableManager.GetXqHeroRoleData(tid);
			XQItemBean itemCfg = TableManager.GetXQItemData(tid);
			SetHeroAvatar(uiElement, itemCfg.quality, model.job, 0, model.avatar);

		}

		/// <summary>
		/// This is the only overload here that passes a level and an awaken level, so it is the one
		/// that shows the level badges.
		/// </summary>
		public static void SetHeroAvatar(GButton uiElement, HeroUpModel heroUpModel)
		{
			SetHeroAvatar(uiElement, heroUpModel.GetQuality(), heroUpModel.cfgData.job, heroUpModel.cfgData.damageType, heroUpModel.cfgData.avatar
				, heroUpModel.netData.heroLv, heroUpModel.netData.awakenLv);
		}
			/// <summary>
			/// Quality is looked up from the hero table id rather than from the bag entry's own
			/// data.
			/// </summary>
			public static void SetHeroAvatar(GButton uiElement, HeroBagModel heroBagModel)
		{
			
			HeroBean heroBean = TableManager.GetHeroData(heroBagModel.netData.heroId);
			int aptitude = DB.HeroDB.GetHeroQuality(heroBean.id);
			SetHeroAvatar(uiElement, aptitude, heroBean.job,heroBean.damageType, heroBean.avatar);
			
		}

		public static void SetHeroAvatar(GButton uiElement, int quality, int job,int damageType, string avatar,int level = -1, int awakenLevel = -1)
		{
			UI_heroHeadBtn btn = uiElement as UI_heroHeadBtn;
            btn.m_head.m_icon.url = UICommonUtils.GetHeroUrl84X84(avatar); 
            UICommonUtils.SetHeroQualityFrame(btn.m_headFrame, quality);
			
			btn.m_level.visible = level > 0;
			btn.m_levelFrameBottom.visible = level > 0;
			if (level > 0)
			{
				btn.m_level.text = level.ToString();

				btn.m_levelFrameBottom.url = "ui://Common/heroQualityLevel" + quality;
			}
			btn.m_awakenLevel.visible = awakenLevel > 0;
			btn.m_levelFrameTop.visible = awakenLevel > 0;
			if(awakenLevel > 0)
			{
				btn.m_awakenLevel.text = "+" + awakenLevel;
				btn.m_levelFrameTop.url = "ui://Common/heroQualityLevel" + quality;
			}
		
		}


		/// <summary>
		/// These three frame setters just add the quality to a fixed path, so quality 3 gives a
		/// name ending in 3. Unlike GetEquipFrameUrl, they apply no range limit.
		/// </summary>
		public static void SetHeroSkillQualityFrame(GLoader loader,int quality)
		{
			loader.url = "ui://Hero/skillFrame" + quality;
		}
		public static void SetHeroQualityFrame(GLoader headFrame,int quality)
		{
			headFrame.url = "ui://Common/heroQualityFrame" + quality;
		}

		public static void SetHeroAngerFrame(GLoader headFrame, int quality)
		{
			headFrame.url = "ui://Common/heroAnger" + quality;
		}

		/// <summary>
		/// Job comes from the hero named by the item config's effect_param2, while icon and quality
		/// come from the item row for the owned item id.
		/// </summary>
		public static void SetHeroDebrisAvatar(GButton uiElement, ItemModel heroDebrisModel)
		{
			HeroBean heroBean = TableManager.getData<HeroBean>("Hero", heroDebrisModel.ItemConfig.effect_param2);
			ItemBean heroItem = TableManager.getData<ItemBean>("Item", heroDebrisModel.serverData.itemId);
			SetHeroDebrisAvatar(uiElement,heroBean.job,heroItem.icon,heroItem.quality);
		}

		/// <summary>
		/// Fills a fragment head through child names rather than typed fields, so the component
		/// needs children named headFrame, iron, type, levelFrameBottom, level, levelFrameTop and
		/// awakenLevel. All level and awaken badges are hidden.
		/// </summary>
		public static void SetHeroDebrisAvatar(GButton uiElement, int job, string headStr, int quality)
		{
			// The frame uses GetQualityCircleFrame, which gives the same URL as
			// SetHeroQualityFrame for the same quality.
			uiElement.GetChild("headFrame").asLoader.url = GetQualityCircleFrame(quality);

			GLoader head = uiElement.GetChild("iron").asLoader;
			head.url = UICommonUtils.GetHeroUrl84X84(headStr);

			GLoader type = uiElement.GetChild("type").asLoader;
			GObject levelFrameBottom = uiElement.GetChild("levelFrameBottom");
			levelFrameBottom.visible = false;
			GObject level = uiElement.GetChild("level");

			level.visible = false;
			GObject levelFrameTop = uiElement.GetChild("levelFrameTop");
			levelFrameTop.visible = false;
			GObject awakenLevel = uiElement.GetChild("awakenLevel");
			awakenLevel.visible = false;
		}

		/// <summary>
		/// Quality and icon come from the item table row, which must exist. The count is passed on
		/// to the overload that shows the amount.
		/// </summary>
		public static void SetPropsIcon(GButton uiElement, int tid, int count)
		{
			XQItemBean itemModel = TableManager.GetXQItemData(tid);
			SetPropsIcon(uiElement, itemModel.quality, itemModel.icon, count);
		}

		/// <summary>
		/// Uses the item's config row and the amount the player owns, taken from server data.
		/// </summary>
		public static void SetPropsIcon(GButton uiElement, ItemModel itemModel)
		{
			ItemBean itemBean = itemModel.ItemConfig;
			SetPropsIcon(uiElement, itemBean.quality, itemBean.icon, itemModel.serverData.itemAmount);
		}

        //数量转换
		public static string GetFormatNum(long num)
		{
			// From 100,000,000 upward the value is shown in units of 亿 with one decimal, so
			// 250,000,000 gives 2.5亿.
			if (num >= 100000000)
			{
				float needNum = (float)num / 100000000;
				return needNum.ToString("f1") + "亿";
			}
			else
			{
				//数量较小， 直接显示
				if (num >= 1000000)
				{
					// From 1,000,000 up to that bound, the value is shown in units of 万 with one
					// decimal, so 1,234,567 gives 123.5万. Smaller values print whole, so 999,999
					// stays as it is.
					float needNum = (float)num / 10000;
					return needNum.ToString("f1") + "万";
				}
				return num.ToString();
			}
		}


        public static void SetPropsIcon(GButton uiElement, ItemBean itemBean, int num)
		{
			SetPropsIcon(uiElement, itemBean.quality, itemBean.icon,num);
		}

        /// <summary>
        /// Passes only quality and icon, which goes to the overload that hides the mask and the
        /// count.
        /// </summary>
        public static void SetPropsIcon(GButton uiElement, ItemBean itemBean)
        {
            SetPropsIcon(uiElement, itemBean.quality, itemBean.icon);
        }

        /// <summary>
        /// Sets the icon and the clamped frame, then hides the mask and count children, which it
        /// finds by name.
        /// </summary>
        public static void SetPropsIcon(GButton btn, int quality, string iconStr)
        {
            UI_BagItem2 item = btn as UI_BagItem2;
			GLoader itemFrame = item.m_itemFrame;

			item.m_itemImg.url = UICommonUtils.GetProperty84X84Url(iconStr);
            itemFrame.url = GetEquipFrameUrl(quality);
            // 数量隐藏
            btn.GetChild("mask").visible = false;
            btn.GetChild("itemNum").visible = false;
        }


        //物品
        public static void SetNewItemIcon(GComponent item, NewItemModel data,long goldNum = -1, bool isShowNum = true)
        {
            // The component must be a UI_ItemIcon, and the frame quality is clamped to 1 to 7
            // through GetEquipFrameUrl.
            UI_ItemIcon ItemIcon = item as UI_ItemIcon;
            ItemIcon.m_icon.url = UICommonUtils.GetProperty84X84Url(data.icon);
            ItemIcon.m_quality.url = UICommonUtils.GetEquipFrameUrl(data.quality);
            // Item tid 3 shows goldNum when one is given, or the player's gold currency when
            // goldNum is left at -1. Every other item shows data.count. All of them go through
            // GetFormatNum.
            if (data.tid == 3)
            {
                ItemIcon.m_num.text = goldNum==-1? GetFormatNum(DB.goldCurrency) : GetFormatNum(goldNum);
            }
            else
            {
                ItemIcon.m_num.text = GetFormatNum(data.count);
            }
            // isShowNum only hides the number and its background. The text is still written.
            ItemIcon.m_num.visible = isShowNum;
            ItemIcon.m_numBg.visible = isShowNum;

        }
        //装备
        public static void SetNewEquipIcon(GComponent item, NewEquipModel data, bool isShowLv = true,bool isShowNum = true)
        {
            // Writes the icon, the clamped frame, the suit icon, the level and the strengthen
            // level, then sets the lock, worn and auction markers. data must not be null for the
            // writes that follow the log call.
            UI_EquipIcon equipIcon = item as UI_EquipIcon;
            if (data == null)
            {
                UnityEngine.Debug.LogError("data数据为空");
            }
            equipIcon.m_equip.url = UICommonUtils.GetEquipIconUrl(data.tid);
            equipIcon.m_quality.url = UICommonUtils.GetEquipFrameUrl(data.quality);
            equipIcon.m_suitIcon.url = UICommonUtils.GetEquipSuitUrl(data.suitTid);
            equipIcon.m_lv.text = data.lv.ToString();
            equipIcon.m_intensifyLv.text = "+" + data.intensifyLevel;

            // The controller moves to page 1 once the item is strengthened at all. numBg1 is used
            // below 15 and numBg2 from 15 upward, and the +N text is hidden only at exactly 15.
            equipIcon.m_type.selectedIndex = data.intensifyLevel > 0 ? 1 : 0;
            equipIcon.m_numBg.url = data.intensifyLevel < 15 ? UICommonUtils.GetCommonUrl("numBg1") : UICommonUtils.GetCommonUrl("numBg2");
            equipIcon.m_intensifyLv.visible= data.intensifyLevel!=15;
            // The lock icon shows only when haveLock equals 1.
            equipIcon.m_lock.visible = data.haveLock == 1;
            equipIcon.m_usePoint.visible = data.Hero() != null; //是否被穿戴
            equipIcon.m_movie.visible = DB.NewEquipDB.IsCanAuction(data);//能否拍卖
            // isShowLv changes only whether the level text is visible. The text is written either
            // way.
            equipIcon.m_lv.visible = isShowLv;

        }

        //新英雄头像
        public static void SetNewHeroHeadImg( GComponent item, int tid)
        {
            UI_Hero heroImg = item as UI_Hero;
            // Ids 1 to 5 load default player heads, so 3 gives icons/hero/playerDefaultHead/h3.
            // Other ids set a sprite from the hero head atlas, and an id with no item row leaves
            // the icon as it was.
            if (tid == 1 || tid == 2 || tid == 3 || tid == 4 || tid == 5)
            {
                heroImg.m_icon.url = GetDefaultHeadUrl(tid);
            }
            else
            {
                XQItemBean item1 = TableManager.GetXQItemData(tid);
                if (item1 != null)
                {
                    heroImg.m_icon.SetSprite("atlas_hero_head_icon", item1.icon,false);
                }
            }
        }

        public static string GetDefaultHeadUrl(int i)
        {
            return "icons/hero/playerDefaultHead/h" + i;
        }

        //英雄
        public static void SetNewHeroIcon(GComponent item, NewHeroModel data)
        {
            // Head, round frame and level background come from sprite atlases, with the quality
            // added to the frame names. At level 0 or below the level text is blank and its
            // background hidden.
            UI_HeroIcon UIicon = item as UI_HeroIcon;
            UI_Hero heroImg = UIicon.m_icon;
            heroImg.m_icon.SetSprite("atlas_hero_head_icon", data.icon, false);
            UIicon.m_frame.SetSprite("atlas_common", "head_round"+data.quality, false);
            UIicon.m_frame2.SetSprite("atlas_fight", "levelbg"+data.quality, false);
            UIicon.m_num.text = data.level <= 0 ? "" : data.level.ToString();
            UIicon.m_frame2.visible = data.level > 0;
            // The job sprite name joins camp and job ids as text, so camp 1 with job 2 gives
            // job_12.
            UIicon.m_jobIcon.SetSprite("atlas_hero_job_icon", "job_" + data.campTid + data.jobTid, false);
            // The star list follows the SetHeroStar rules for the hero's quality, star and awaken
            // values.
            SetHeroStar(UIicon.m_starList, data.quality, data.star, data.awakenLv);
        }
        //道具
        public static void SetPropsIcon(GButton btn, int quality, string iconStr, int amount)
        {
            UI_BagItem2 item = btn as UI_BagItem2;
            GLoader itemFrame = item.m_itemFrame;

            item.m_itemImg.url = UICommonUtils.GetProperty84X84Url(iconStr);
            itemFrame.url = GetEquipFrameUrl(quality);
            item.m_mask.visible = amount >= 1;
            item.m_itemNum.text = amount >= 1 ? amount.ToString() : "";
        }

        /// <summary>
        /// 设置奖励物品按钮
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="equipTid"></param>
        public static void SetAwardItem(GComponent btn, string equipBagId)
        {
            // Looks up the player's equipment by uid. If none is found, the whole award cell is
            // hidden and a message is logged. Otherwise page 2 shows the equipment, and a click
            // opens its detail view with type 1.
            UI_AwardItem awardItem = btn as UI_AwardItem;
            EquipModel equipModel = DB.EquipDB.GetEquipModelByUid(equipBagId);
            awardItem.m_type.selectedIndex = 2;
            if(equipModel == null)
            {
                awardItem.visible = false;
                GameLog.LiInfo("没有equipBagId=" + equipBagId + "这个装备");
                return;
            }
            SetEquipItemBtn(awardItem.m_equipBtn, equipModel);
            EquipDetailsView.Arg arg = new EquipDetailsView.Arg()
            {
                uid = equipBagId,
                type = 1
            };
            // The uid and type are stored in the button's data for OpenEquipDetailsView to read
            // back when clicked.
            awardItem.m_equipBtn.data = arg;
            awardItem.m_equipBtn.onClick.Add(OpenEquipDetailsView);
        }

        /// <summary>
        /// 设置奖励物品按钮
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="tid"></param>
        public static void SetAwardItem(GComponent btn, int tid, string wingUid = "")
        {
            UI_AwardItem awardItem = btn as UI_AwardItem;
            // Page 3 is the wing layout. It is selected before the slot check, so a template id
            // that is not a wing still leaves the cell on page 3 after the popup.
            awardItem.m_type.selectedIndex = 3;


            // The equip row for tid must exist, and only slot 7 counts as a wing.
            if (TableManager.GetEquipData(tid).pos != 7)
            {
                Mvc.Open(MessagePopupView.Name, "不是翅膀");
                return;
            }


            // With no wing uid, the wing is drawn at level 1 and its data holds the tid. With a
            // uid, the player's wing is drawn and its data holds the uid. OpenWingInfoView reads
            // either one back as a string.
            if (string.IsNullOrEmpty(wingUid))
            {

                SetWingItemBtn(awardItem.m_wing, tid, 1);
                awardItem.m_wing.data = tid;
            }
            else
            {
                EquipModel equipModel = DB.EquipDB.GetEquipModelByUid(wingUid);
                SetWingItemBtn(awardItem.m_wing, equipModel);
                awardItem.m_wing.data = wingUid;
            }
            awardItem.m_wing.onClick.Add(OpenWingInfoView);
        }

        //信息界面
        private static void OpenEquipDetailsView(EventContext context)
        {
            // Expects the Arg stored by SetAwardItem in the sender's data. Missing data or a
            // missing uid shows a message popup instead of the view.
            if (context.sender.data==null)
            {
                Mvc.Open(MessagePopupView.Name, "无装备数据");
                return;
            }
            EquipDetailsView.Arg arg = context.sender.data as EquipDetailsView.Arg;
            int type = arg.type;
            string uid = arg.uid;
            if (arg.uid==null)
            {
                Mvc.Open(MessagePopupView.Name, "缺少装备数据");
                return;
            }
            Mvc.Open(EquipDetailsView.Name, arg);
        }

        /// <summary>
        /// 设置奖励物品装备
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="equipLv"></param>
        public static void SetWingAwardItemQuality(GComponent btn, int equipLv)
        {
            // Only the equip button's child named frame is updated, using the wing row for this
            // level to pick the frame quality.
            UI_AwardItem awardItem = btn as UI_AwardItem;
            WingsBean wingsBean = TableManager.GetWingsData(equipLv);
            awardItem.m_equipBtn.GetChild("frame").asLoader.url = GetEquipFrameUrl(wingsBean.quality);
            GComponent wing = awardItem.m_wing;
        }

        /// <summary>
        /// 设置奖励物品道具
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="tid"></param>
        /// <param name="count"></param>
        public static void SetAwardItem(GComponent btn, int tid, int count = 0)
        {
            // Branches on the item table type. Type 3 is equipment: wings at slot 7 get page 3 and
            // other equipment gets page 2. Type 4 is a hero on page 1, and any other type is a
            // plain prop on page 0. An unknown tid returns before the cell is touched.
            UI_AwardItem item = btn as UI_AwardItem;
            // 不同类型
            XQItemBean itemData = TableManager.GetXQItemData(tid);

			if (itemData == null)
			{
				return;
			}


            if (itemData.type == 3)
            {
                // 装备
                XQEquipBean equipBean = TableManager.GetXQEquipData(tid);
                item.m_type.selectedIndex = 2;
                // Wings are drawn at level 1. A preview argument of type 1 is put on the wing,
                // with its click handler, only when the equip button's data is still empty.
                if (equipBean.pos == 7)
                {
                    item.m_type.selectedIndex = 3;
                    SetWingItemBtn(item.m_wing, tid, 1);
                    if (item.m_equipBtn.data == null || item.m_equipBtn.data.ToString() == "")
                    {
                        WingPreView.Arg arg = new Script.game.module.tips.WingPreView.Arg()
                        {
                            tid = tid,
                            type = 1
                        };
                        item.m_wing.data = arg;
                        item.m_wing.onClick.Add(OpenWingPreView);
                    }
                }
                else
                {
                    // The cell's own data is cleared first. Other equipment is drawn with level
                    // and star 0, damage type 0 and authenticate 1, so no unidentified overlay
                    // shows. A preview argument with the item quality and tid is stored only when
                    // the button has none yet.
                    item.data = null;
                    SetEquipItemBtn(item.m_equipBtn, 0, 0,itemData.quality,itemData.icon,0,1);
                    if (item.m_equipBtn.data == null || item.m_equipBtn.data.ToString() == "")
                    {

                        item.m_equipBtn.data = new EquipPreView.Arg()
                        {
                            equipQuality = itemData.quality,
                            equipId = tid,
                            type = 0
                        };
                    }
                }
            }
            else if (itemData.type == 4)
            {
                // When the hero button has no data yet, the avatar is drawn, a HeroPreView
                // argument is stored and the click handler is replaced with Set. Otherwise the
                // avatar is redrawn and a handler is added according to the type of the data
                // already there.
                item.m_type.selectedIndex = 1;
                if (item.m_hero.data == null || item.m_hero.data.ToString() == "")
                {
                    
					// Sub type 601 items draw the hero named in effect_param1 and use preview type
					// 0. Other hero items draw their own tid and use type 1. Both arguments keep
					// the item's own tid.
					if (itemData.sub_type == 601)
                    {
						//武娘碎片
						SetHeroAvatar(item.m_hero, itemData.effect_param1);
                        HeroPreView.Arg arg = new HeroPreView.Arg()
                        {
                            tid = tid,
                            type = 0
                        };
                        item.m_hero.data = arg;
					}
                    else
                    {
						SetHeroAvatar(item.m_hero, tid);
                        HeroPreView.Arg arg = new HeroPreView.Arg()
                        {
                            tid = tid,
                            type =1
                        };
                        item.m_hero.data =arg;
                    }
                    item.m_hero.onClick.Set(OpenHeroPreView);

                }
                else
                {
                    if (itemData.sub_type == 601)
                    {
                        //武娘碎片
                        SetHeroAvatar(item.m_hero, itemData.effect_param1);
                    }
                    else
                    {
                        SetHeroAvatar(item.m_hero, tid);
                    }

                    // Data that is already a HeroPreView argument opens the preview. Any other
                    // data goes to the hero info popup handler, which accepts only a BagHeroInfo.
                    if (item.m_hero.data is HeroPreView.Arg)
                    {
                        item.m_hero.onClick.Add(OpenHeroPreView);
                    }
                    else
                    {
                        item.m_hero.onClick.Add(OpenHeroInfoView);
                    }

                }
            }
            else
            {
				//物品数量
				item.m_type.selectedIndex = 0;
                // The prop icon shows the count through the item-table overload of SetPropsIcon.
                SetPropsIcon(item.m_item.asButton, tid, count);
                item.m_item.onClick.Add(OpenPropsView);
            }
        }
        /// <summary>
        /// 打开英雄信息弹窗
        /// </summary>
        /// <param name="context"></param>
        private static void OpenHeroInfoView(EventContext context)
        {
            // Missing data and data of the wrong type each give their own popup. Only a
            // BagHeroInfo reaches the hero info view.
            if (context.sender.data == null)
            {
                Mvc.Open(MessagePopupView.Name, "无英雄数据");
                return;
            }

            HeroInfoPopupView.BagHeroInfo heroInfo = context.sender.data as HeroInfoPopupView.BagHeroInfo;

            if(heroInfo == null)
            {
                Mvc.Open(MessagePopupView.Name, "缺少英雄数据");
                return;
            }

            // 只能邦ta模式，打开英雄界面时，长按已经绑定了ta
            Mvc.Open(HeroInfoPopupView.Name, heroInfo);
        }

        public static void OpenPropsView(EventContext context)
        {
            if (context.sender.data == null)
            {
                Mvc.Open(MessagePopupView.Name, "无道具数据");
                return;
            }
        }



        /// <summary>
        /// 英雄立绘页面
        /// </summary>
        /// <param name="context"></param>
        public static void OpenHeroPreView(EventContext context)
        {
            // Missing data shows a popup. Otherwise the stored HeroPreView argument goes to the
            // preview view unchanged.
            if (context.sender.data == null)
            {
                Mvc.Open(MessagePopupView.Name, "没有传英雄数据");
                return;
            }
            HeroPreView.Arg arg = context.sender.data as HeroPreView.Arg;
            int type = arg.type;
            int tid = arg.tid;
            Mvc.Open(HeroPreView.Name, arg); 
        }

        /// <summary>
        /// 翅膀信息界面
        /// </summary>
        /// <param name="context"></param>
        private static void OpenWingInfoView(EventContext context)
        {
            // The sender's data is read as a uid string. When no owned equipment matches it, for
            // example when the data holds a tid set by SetAwardItem, no view opens.
            string uid = ((GComponent)context.sender).data.ToString();
            EquipModel equipModel = DB.EquipDB.GetEquipModelByUid(uid);
            if (equipModel == null)
            {
                int tid = System.Convert.ToInt32(((GComponent)context.sender).data);
                return;
            }
            // The wing detail view receives type 2 and the server id of the owned wing.
            Mvc.Open(WingParticularsView.Name, new WingParticularsView.Arg()
            {
                type = 2,
                uid = equipModel.severData.id
            });
        }

        /// <summary>
        /// Missing data shows a popup. Otherwise the stored wing preview argument goes to the
        /// preview view.
        /// </summary>
        public static void OpenWingPreView(EventContext context)
        {
            if (context.sender.data == null)
            {
                Mvc.Open(MessagePopupView.Name, "无装备数据");
                return;
            }
            WingPreView.Arg arg = context.sender.data as WingPreView.Arg;

            Mvc.Open(WingPreView.Name, arg);
        }

        /// <summary>
        /// 查看奖励装备
        /// </summary>
        /// <param name="context"></param>
        public static void OpenEquipPreView(EventContext context)
        {
            // Data that is absent or not an EquipPreView argument, and an argument whose quality
            // or id is 0, each give a popup instead of the view. Arguments built by SetAwardItem
            // carry the item quality and tid.
            EquipPreView.Arg arg = context.sender.data as EquipPreView.Arg;
            if (arg == null)
            {
                Mvc.Open(MessagePopupView.Name, "无装备数据");
                return;
            }
            if (arg.equipQuality == 0 || arg.equipId == 0)
            {
                Mvc.Open(MessagePopupView.Name, "缺少装备参数");
                return;
            }

            Mvc.Open(EquipPreView.Name,arg);
        }

        public static void SetHeightRankWord(GComponent ui, int rank)
        {
            if (rank > 0)
            {
                ui.visible = true;
            }
            else
            {
                ui.visible = false;
            }

            ui.visible = false;
		}

		public static string GetEquipUrl(string url)
		{
			return "icons/equip/" + url;
		}

		public static string GetTechUrl(string url)
		{
			return "icons/tech/" + url;
		}

		public static string GetNobiUrl(string url)
		{
			return "icons/nobility/" + url;
		}

        /// <summary>
        /// Uses the same nobility folder as GetNobiUrl.
        /// </summary>
        public static string GetWallUrl(string url)
        {
            return "icons/nobility/" + url;
        }

		public static string GetPayUrl(string url)
		{
			return "icons/pay/" + url;
		}

		/// <summary>
		/// Equipment icons from GetEquipIconUrl and item icons from GetItemIconUrl also end up in
		/// this 84x84 property folder.
		/// </summary>
		public static string GetProperty84X84Url(string url)
		{
			return "icons/property/84x84/" + url;
		}

		public static string GetFunctionImgUrl(string url)
		{
			return "icons/functionImg/" + url;
		}

		public static string GetActivityBtnImg(string url)
		{
			return "icons/functionImg/btnIcon/" + url;
		}

        /// <summary>
        /// An unknown id gives an empty string. A known id uses the item row's icon in the 84x84
        /// property folder.
        /// </summary>
        public static string GetItemIconUrl(int tid)
        {
            XQItemBean itemBean = TableManager.GetXQItemData(tid);
            if (itemBean != null)
            {
                return GetItemIconUrl(itemBean.icon);
            }
            return "";
        }
        public static string GetItemIconUrl(string url)
        {
            return "icons/property/84x84/" + url;
        }

        public static string GetProperty32X32Url(string url)
		{
			return "icons/property/84x84/" + url;
		
		}
		/// <summary>
		/// Looks up the item icon and builds a 32x32 path. The item row must exist.
		/// </summary>
		public static string GetProperty32X32Url(int tid)
		{
			XQItemBean itemBean = TableManager.GetXQItemData(tid);
			return "icons/property/32x32/" + itemBean.icon;

		}

		public static string GetHeroUrl84X84(int heroTid)
		{
			// An id with no role row falls back to the fixed avatar name Hero_40029 instead of
			// giving an empty path.
			XqHeroRoleBean heroBean = TableManager.GetXqHeroRoleData(heroTid);
			if(heroBean == null)
			{
				return GetHeroUrl84X84("Hero_40029");
			}
			return GetHeroUrl84X84(heroBean.avatar);
		}

		public static string GetHeroUrl84X84(string url)
		{
			return "icons/hero/84x84/" + url;
		}

		public static string GetMonsterNameUrl(string url)
		{
			return "icons/hero/84x84/" + url;
		}

		public static string GetStageUrl(string url)
		{
			return "icons/arena/" + url;
		}

		/// <summary>
		/// Uses the same URL pattern as the damage icons set in SetBattleUnit and SetEquipItemBtn.
		/// </summary>
		public static string GetDamageUrl(int damageType)
		{
			return string.Format("ui://Common/damageIconType{0}", damageType);
		}

		public static string GetEffectUrl(string url)
		{
			return "effect/prayEffect/"+url;
		}
        public static string GetCommonUrl(string url)
        {
			return "ui://Common/" + url;
        }
		public static string GetCommon2Url(string url)
		{
			return "ui://Common2/" + url;
		}

        public static string GetWorldUrl(string url)
        {
			return "ui://World/" + url;
        }
        public static string GetTipsUrl(string url)
        {
			return "ui://Tips/" + url;
        }
        public static string GetCommonUrl(int tid)
		{
			// Looks up the item icon inside the Common package. An unknown id logs an error and
			// returns null, unlike the empty string most lookups here return.
			XQItemBean item = TableManager.GetXQItemData(tid);
            if(item == null)
            {
                UnityEngine.Debug.LogError("没有该道具配置");
                return null;
            }
			return "ui://Common/" + item.icon;
		}
        public static string GetWorldMap(string url)
        {
            return "ui://WorldMap/" + url;
        }

        public static string GetQualityText(int quality)
		{
			// Wraps the quality's display name in a UBB color tag using the row's color value. An
			// unknown quality gives an empty string.
			XQEquipQualityTinctBean config = TableManager.GetXQEquipQualityTinctData(quality);
			if (config != null)
			{ 
				return "[color=" + config.color_value + "]" + config.name + "[/color]";
			}
			return "";
		}

		public static string GetQualityCircleFrame(int quality)
		{
			// Gives the same URL as SetHeroQualityFrame for the same quality.
			return GetCommonUrl("heroQualityFrame" + quality);
		}

        //装备
        public static string GetEquipType(int type)
        {
            // Maps slot positions 1 to 7 to slot names, where 7 is the wing slot that other
            // helpers check for. Any other value returns null.
            if (type == 1)
            {
                return "武器";

            }
            else if (type == 2)
            {
                return "胸铠";
            }
            else if (type == 3)
            {
                return "腿甲";
            }
            else if (type == 4)
            {
                return "战靴";
            }
            else if (type == 5)
            {
                return "指环";
            }
            else if (type == 6)
            {
                return "吊坠";
            }
            else if (type == 7)
            {
                return "翅膀";
            }
            return null;
        }
        //数量缩小
        public static string GetLagerNum(int num)
        {
            // Uses integer division, so values are cut down rather than rounded: 123,456 gives 12万
            // and 99,999 gives 9万. Values below 10,000 print whole. GetFormatNum differs: it keeps
            // one decimal and switches to 万 only at 1,000,000.
            string ret = "";
            if (num >= 100000000)
            {
                ret = num / 100000000 + "亿";
            }
            else if (num >= 10000)
            {
                ret = num / 10000 + "万";
            }
            else
            {
                ret = num + "";
            }
            return ret;

        }
        //排除点击的那个控制其点击
        public static void SetSelcetTouchable(GList list, int index)
        {
            // Makes every child touchable except the one at index, so the selected entry cannot be
            // clicked again. An index outside the list leaves all of them touchable.
            GObject[] child = list.GetChildren();
            for (int i = 0; i < child.Length; i++)
            { 
                GObject _obj = list.GetChildAt(i);
                if (index == i)
                {
                    _obj.touchable = false;
                }
                else
                {
                    _obj.touchable = true;
                }
            }

        }


        public static string GetMskWord(string text)
		{
			// Loads the filter list on every call, splits it on newlines and trims each entry, so
			// trailing carriage returns and spaces are ignored. Only the first entry found in the
			// text is masked: each occurrence of it is replaced by as many asterisks as it has
			// characters, and later entries are not checked.
			TextAsset txtAsset = AssetBundleUtil.Load<TextAsset>("config/Filterword.txt");
			string[] split = txtAsset.text.Split('\n');

			foreach (string s in split)
			{
				string str = s.Trim();
				// The str != "" test is what skips blank lines, because Contains with an empty
				// string is always true.
				if (text.Contains(str) && str != "")
				{
					string strNew = "";
					for (int i = 0; i < str.Length; i++)
					{
						strNew += "*";
					}
					return text.Replace(str, strNew);
				}
			}
			return text;
		}

		public static string GetMaskWord(string _text)
		{
			// Returns an error message, or an empty string when the input passes. The checks run
			// in order: empty input, then a filter word, then whitespace at either end. Spaces
			// inside the text pass, because only the trimmed length is compared with the full
			// length.
			if (_text != "")
			{
				if (isHaveMaskWord(_text))
				{
					return "输入有敏感字，请重新输入。";
				}
				else if (_text.Trim().Length != _text.Length)
				{
					return "输入有空格，请重新输入。";
				}
				else
				{
					return "";
				}
			}
			else
			{
				return "输入为空。";
			}
		}

		public static bool isHaveMaskWord(string text)
		{

			// Does the same scan as GetMskWord but returns true at the first entry found. The list
			// is loaded again on every call.
			TextAsset txtAsset = AssetBundleUtil.Load<TextAsset>("config/Filterword.txt");
			string[] split = txtAsset.text.Split('\n');
			foreach (string s in split)
			{
				string str = s.Trim();
				if (text.Contains(str) && str != "")
				{
					return true;
				}
			}
			return false;
		}


		public static void SetEquipBaseAttr(FairyGUI.GObject gComponent, EquipModel equipModel
			,int attrID,double attrValue ,int attrType, bool useGreenColorUpValue = false)
		{
			// Takes the random attribute list, the identification state and the slot position from
			// the model and passes them on with the given attribute.
			int pos = equipModel.equipConfig.pos;


			SetEquipBaseAttr(gComponent, equipModel.severData.randomList, equipModel.severData.authenticate,attrID, attrValue, attrType, pos, useGreenColorUpValue);
		}

        public static void SetEquipBaseAttr(FairyGUI.GObject gComponent, EquipModel equipModel, System.Collections.Generic.Dictionary<string, double> nextAttrDic
            , string attrID, double attrValue, bool useGreenColorUpValue = false)
        {

            // Splits a string attribute key into id and type through DB.EquipDB. Convert.ToInt32
            // rounds the value to the nearest int, with ties going to even.
            EquipAttributeStruct attrStruct = new EquipAttributeStruct();
            attrStruct.attributeId = DB.EquipDB.GetDicKey(attrID);
            attrStruct.attributeValue = System.Convert.ToInt32(attrValue);
            attrStruct.attributeType = DB.EquipDB.GetAttrType(attrID);
            int pos = equipModel.equipConfig.pos;

            SetEquipBaseAttr(gComponent, equipModel.severData.randomList, equipModel.severData.authenticate, attrStruct.attributeId, attrStruct.attributeValue, attrStruct.attributeType, pos, useGreenColorUpValue);
        }

        public static void SetEquipBaseAttr(FairyGUI.GObject gComponent,int tid,int authenticate, System.Collections.Generic.Dictionary<string, double> nextAttrDic
            , string attrID, double attrValue, List<EquipAttributeStruct> randomList, bool useGreenColorUpValue = false, int attrtype = -1)
        {

            // A key with a comma is split through DB.EquipDB into id and type. Any other key is
            // parsed as a plain integer id, and the attrtype argument gives the type, which is -1
            // by default.
            int attrId = attrID.Contains(",") ? DB.EquipDB.GetDicKey(attrID): int.Parse(attrID);
            int attrType = attrID.Contains(",") ? DB.EquipDB.GetAttrType(attrID) : attrtype;
            // The slot position comes from the equip table row for tid, which must exist.
            int pos = TableManager.GetXQEquipData(tid).pos;
             
            SetEquipBaseAttr(gComponent, randomList, authenticate, attrId, System.Convert.ToInt32(attrValue), attrType, pos, useGreenColorUpValue);
        }


        public static void SetEquipBaseAttr(FairyGUI.GObject gComponent, List<EquipAttributeStruct> randomList, int authenticate
            , int attrID, double attrValue, int attrType, int pos
			, bool useGreenColorUpValue)
		{
			UI_EquipBaseAttrCom ui = gComponent as UI_EquipBaseAttrCom;
            ui.visible = true;
			GTextField baseAttributeTxt = ui.m_baseAttributeTxt;
			GLoader baseAttributeIcon = ui.m_baseAttributeIcon;
			// Unidentified equipment, with authenticate 0, shows only question marks and skips the
			// comparison.
			if (authenticate == 0)
			{
				baseAttributeTxt.text = "？？？：？？？";
			}
			else
			{
				// Scans the random list for the entry with the same id and type. An equal value
				// prints name:value. A higher incoming value prints name:current(+difference), in
				// green when asked, so current 120 and incoming 150 gives (+30). A lower value or
				// no match leaves the earlier text in place.
				for (int i = 0; i < randomList.Count; i++)
				{
					EquipAttributeStruct attrStruct = randomList[i];
                    XQAttrBean attrName = TableManager.GetXQAttrData(attrID);
                    if (attrID == attrStruct.attributeId && attrType == attrStruct.attributeType
                        && attrValue == attrStruct.attributeValue)
                    {
                        
                        //如果相等显示一样

                        baseAttributeTxt.text = string.Format("{0}:{1}", attrName.name, attrStruct.attributeValue);

                        break;
                    }
                    else if (attrID == attrStruct.attributeId && attrType == attrStruct.attributeType
                        && attrValue > attrStruct.attributeValue)
					{
						if (useGreenColorUpValue)
						{

                            baseAttributeTxt.text = string.Format("{0}:{1}[color=#27701F](+{2})[/color]", attrName.name,
								attrStruct.attributeValue, attrValue - attrStruct.attributeValue);
						}
						else
						{
                            baseAttributeTxt.text = string.Format("{0}:{1}(+{2})", attrName.name,
								attrStruct.attributeValue, attrValue - attrStruct.attributeValue);
						}
						break;
					}
				}
			}

			//corner图标
			baseAttributeIcon.visible = pos != 7;
			// The corner icon is hidden for slot 7. Otherwise type 1 uses the main icon and any
			// other type uses the assistant icon.
			if (baseAttributeIcon.visible)
			{
				baseAttributeIcon.url = attrType == 1 ? UICommonUtils.GetCommonUrl("mainTextIcon") : UICommonUtils.GetCommonUrl("assistantTextIcon");
			}
		}

		public static void SetRebirthIcon(GComponent gComponent, ResetItemStruct data)
		{
			SetRebirthIcon(gComponent, data.id, data.num);
		}

		public static void SetRebirthIcon(GComponent gComponent, int tid, int num)
		{
			// Item type 4 draws a hero head with the count. Its quality comes from the rebirth row
			// for the hero's growth id, and a click opens the preview with type 2, the rebirth
			// row's fixed value for strength, spirit and stamina, and its fixed aptitude. Any
			// other item shows a prop icon with the count.
			UI_RebirthItem item = gComponent as UI_RebirthItem;
			XQItemBean itemBean = TableManager.GetXQItemData(tid);
			if (itemBean.type == 4)
			{
				item.m_type.selectedIndex = 1;
				UI_HeroHeadNumBtn hero = item.m_hero;
				HeroBean heroBean = TableManager.GetHeroData(tid);
				RebirthBean rebirthBean = TableManager.GetRebirthData(heroBean.heroGrowUPId);
				int quality = DB.HeroDB.GetHeroQuality(rebirthBean.quality_fixed);
				hero.m_iron.url = UICommonUtils.GetHeroUrl84X84(tid);
				// SetVar fills the value variable in the count text, and FlushVars applies it.
				hero.m_num.SetVar("value", num.ToString()).FlushVars();
				UICommonUtils.SetHeroQualityFrame(hero.m_headFrame, quality);
				HeroPreView.Arg arg = new HeroPreView.Arg()
				{
					tid = heroBean.id,
					type = 2,
					strength = rebirthBean.attr_fixed,
					spirit = rebirthBean.attr_fixed,
					stamina = rebirthBean.attr_fixed,
					aptitude = rebirthBean.quality_fixed
				};
				item.m_hero.data = arg;
				item.m_hero.onClick.Add(OpenHeroPreView);
			}
			else
			{
				item.m_type.selectedIndex = 0;
				UI_BagItem2 prop = item.m_prop;
				SetPropsIcon(prop, tid, num);
				prop.onClick.Add(OpenPropsView);
			}
		}

		public static void SetArmyAvatar(int armyTid,GLoader avatar)
		{
			// When no hero is found, -1 goes through the role table lookup, which falls back to
			// the fixed avatar when no row matches.
			avatar.url = GetHeroUrl84X84(GetArmyHeroAvatarTid(armyTid));
		}

		public static int GetArmyHeroAvatarTid(int armyTid)
		{
			// Walks the army's team slots, skipping 0 and ids with no hero row. The first hero
			// with npc_type 1 is kept, but any npc_type 2 hero replaces it and ends the scan. For
			// example, team [0, 101 type 1, 102 type 1, 103 type 2] gives 103, and without 103 it
			// gives 101. No army row or no match gives -1.
			NpcArmyBean armyBean = TableManager.GetNpcArmyData(armyTid);

			int resultHeroTid = -1;

			if(armyBean != null)
			{

				for(int i = 0; i < armyBean.teamArray.Count; i++)
				{
					int heroTid = armyBean.teamArray[i];
					if(heroTid != 0)
					{
						HeroBean herobean = TableManager.GetHeroData(heroTid);
						if (herobean != null)
						{
							if (resultHeroTid == -1 && herobean.npc_type == 1)
							{
								resultHeroTid = herobean.id;
							}

							if (herobean.npc_type == 2)
							{
								resultHeroTid = herobean.id;
								break;
							}
						}
					}
				}
			}
			return resultHeroTid;

		}

        public static string GetAttrValue(int tid, double value)
        {
            // Percent attributes use the P0 format, so 0.15 prints as a whole 15 with the
            // culture's percent sign. Other attributes print the raw value after the name. An
            // unknown id prints ??? before the value.
            XQAttrBean attr = TableManager.GetXQAttrData(tid);
            if (attr == null)
            {
                return string.Format("???{0}", value);
            }
            if (attr.unit == "%")
            {
                return string.Format("{0}{1:P0}", attr.name, value);
            }
            else
            {
                return string.Format("{0}{1}", attr.name, value);
            }
            
        }

		public static void SetPassiveSkillsDesc(GTextField ui, int passiveSkillTid, int level)
		{
			// Uses info2 as a template and fills up to five variables, skill_result_val1 to
			// skill_result_val5, from per-level lists. level is used as a zero-based index and
			// capped at the last entry, so level 9 on a three-entry list reads index 2. Values 1
			// and 2 print as percentages when their info_val is %, and values 3 to 5 always print
			// raw. FlushVars then applies all of them at once.
			PassiveSkillsBean skillConfig = TableManager.GetPassiveSkillsData(passiveSkillTid);
			if (skillConfig == null)
			{
				ui.text = "???";
				return;
			}

			ui.text = skillConfig.info2;
            if (skillConfig.skill_result_val1 != null)
            {
                ui.SetVar("skill_result_val1", skillConfig.info_val1 == "%" ? string.Format("{0:P0}", skillConfig.skill_result_val1[Mathf.Min(level, skillConfig.skill_result_val1.Count - 1)]) : string.Format("{0}", skillConfig.skill_result_val1[Mathf.Min(level, skillConfig.skill_result_val1.Count - 1)]));
            }

            if (skillConfig.skill_result_val2 != null)
            {
                ui.SetVar("skill_result_val2", skillConfig.info_val2 == "%" ? string.Format("{0:P0}", skillConfig.skill_result_val2[Mathf.Min(level, skillConfig.skill_result_val2.Count - 1)]) : string.Format("{0}", skillConfig.skill_result_val2[Mathf.Min(level, skillConfig.skill_result_val2.Count - 1)]));
            }

            if (skillConfig.skill_result_val3 != null)
            {
                ui.SetVar("skill_result_val3", string.Format("{0}", skillConfig.skill_result_val3[Mathf.Min(level, skillConfig.skill_result_val3.Count - 1)]));
            }

            if (skillConfig.skill_result_val4 != null)
            {
                ui.SetVar("skill_result_val4", string.Format("{0}", skillConfig.skill_result_val4[Mathf.Min(level, skillConfig.skill_result_val4.Count - 1)]));
            }

            if (skillConfig.skill_result_val5 != null)
            {
                ui.SetVar("skill_result_val5", string.Format("{0}", skillConfig.skill_result_val5[Mathf.Min(level, skillConfig.skill_result_val5.Count - 1)]));
            }
            ui.FlushVars();
		}




        //万制处理
        public static string SetNumByTenthorsand(int num)
        {
            // Only values strictly above 10,000 are shortened with one decimal, so 12,345 gives
            // 1.2万 while exactly 10,000 stays 10000.
            double _num = (double)num;
            if (_num > 10000)
            {
                return string.Format("{0:F1}万", _num / 10000);
            }
            return num + "";
        }

        /// <summary>
        /// 设置vip玩家
        /// </summary>
        /// <param name="view"></param>
        public static void SetPrivilegedPlayer(GComponent view,int heroTid,string name)
        {
            // A view of another type is ignored. The config row for heroTid is stored in the
            // view's data so the click handler can read its text. A missing row clears the title,
            // and a later click then finds null and does nothing.
            UI_PrivilegedPlayer playerView = view as UI_PrivilegedPlayer;
            if (playerView == null)
            {
                return;
            }
            GoldFightBean config = TableManager.GetGoldFightData(heroTid);
            if (config == null)
            {
                playerView.m_title.url = "";
            }
            else
            {
                playerView.m_title.url = "title/" + config.icon_1;
            }
            playerView.data = config;
            playerView.m_name.text =name;
            playerView.m_avatar.url = UICommonUtils.GetHeroUrl84X84(heroTid);
            // Set replaces any earlier click handler, so a reused view keeps a single listener.
            playerView.onClick.Set(PrivilegedPlayer);
        }

        private static void PrivilegedPlayer(EventContext context)
        {
            // Shows the row's jurtxt, left-aligned, in the tip popup with mode 0.
            GoldFightBean config = context.sender.data as GoldFightBean;
            if (config == null)
            {
                return;
            }
            PlayExpeditionTipPopupView.Arg arg = new PlayExpeditionTipPopupView.Arg()
            {
                mode = 0,
                content = config.jurtxt,
                alignType = FairyGUI.AlignType.Left
            };
            Mvc.Open(PlayExpeditionTipPopupView.Name, arg);
        }

        /// <summary>
        /// 获得白色的职业
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        public static string GetWhiteJobIconUrl(int jobId)
        {
            return "icons/job/white/job_" + jobId;
        }

        /// <summary>
        /// 获得职业的图片
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        public static string GetNewJobIconUrl(int jobId,int camp  = 1)
        {
            // Combines camp and job into one number, camp times ten plus job, so camp 2 with job 3
            // gives job_23. camp defaults to 1.
            return "icons/hero/job/job_" + (camp*10+jobId);
        }

        /// <summary>
        /// 获得英雄头像
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        public static string GetNewHeroFrameUrl(int quality)
        {
            return "icons/hero/frame/quality_" + quality;
        }


		public static string GetEquipFrameUrl(int quality)
		{
			// Quality is clamped to 1 to 7, so 0 gives quality_1 and 9 gives quality_7.
			// GetItemFrameUrl builds the same path without the clamp.
			quality = Mathf.Clamp(quality,1, 7);
			return $"icons/frame/quality_{quality}";
		}

        public static string GetEquipSuitUrl(int suit)
        {
			// An unknown suit id gives an empty URL.
			XQEquipSuitBean suitBean = TableManager.GetXQEquipSuitData(suit);
			if(suitBean != null)
			{
				return "icons/suit/" + suitBean.icon;
			}
			return "";
        }

        public static string GetItemFrameUrl(int quality)
        {
            return $"icons/frame/quality_{quality}";
        }

		public static string GetNewAttrIconUrl(int attrId)
		{
			// An unknown attribute id gives an empty URL. A known one uses the row's icon in the
			// attr folder.
			XQAttrBean attr = TableManager.GetXQAttrData(attrId);
			if (attr != null)
			{
				return GetNewAttrIconUrl(attr.icon);
			}
			return "";
		}

		public static string GetNewAttrIconUrl(string url)
		{
			return "icons/attr/" + url;
		}

        public static string GetNewAttrIconUrlLight(int attrId)
        {
            XQAttrBean attr = TableManager.GetXQAttrData(attrId);
            if (attr != null)
            {
                return GetNewAttrIconUrlLight(attr.icon);
            }
            return "";
        }

        public static string GetNewAttrIconUrlLight(string url)
        {
            // The light variant adds a light subfolder and a _light suffix, so the icon name atk
            // gives icons/attr/light/atk_light.
            return "icons/attr/light/" + url + "_light";
        }

        public static string GetSkillIconUrl(int skillId)
		{
			XqSkillBean skill = TableManager.GetXqSkillData(skillId);
			if (skill != null)
			{
				return GetSkillIconUrl(skill.icon);
			}
			return "";
		}

		public static string GetSkillIconUrl(string skillUrl)
		{
			return "icons/skill/" + skillUrl;
		}

		public static string GetCampIconUrl(int campTid)
		{
			// The id is added after a literal 0, so 3 gives camp03 and 12 gives camp012.
			return $"icons/camp/camp0{campTid}";
		}

		public static string GetEquipIconUrl(int equipId)
		{
			// Equipment icons come from the item table and share the 84x84 property folder with
			// items. An unknown id gives an empty string.
			XQItemBean itemBean = TableManager.GetXQItemData(equipId);
			if(itemBean != null)
			{
				return GetProperty84X84Url(itemBean.icon);
			}
			return "";
		}
        public static string GetEquipIconUrl(string url)
        {
			
            return GetProperty84X84Url(url);
        }

        public static string GetEquipInfoUrl(string url)
		{
			return "ui://EquipInfo/" + url;
		}

		public static string GetEquipSizerUrl(string url)
		{
			return "ui://EquipSizer/" + url;
		}

		/// <summary>
		/// 装备排序
		/// </summary>
		/// <param name="itemList"></param>
		/// <returns></returns>
		public static List<NewItemModel> EquipSort(List<NewItemModel> itemList)
		{
			// The input list is changed in place and also returned. A null list returns null.
			List<NewItemModel> indensifyList = new List<NewItemModel>();
			if (itemList == null)
			{
				return null;
			}

			// Items of type 5 are taken out first so that the chosen sort and the reversal apply
			// only to the rest.
			for (int i = 0; i < itemList.Count; i++)
			{
				if (itemList[i].type == 5)
				{
					indensifyList.Add(itemList[i]);
				}
			}

			for (int i = 0; i < indensifyList.Count; i++)
			{
				if (itemList.Contains(indensifyList[i]))
				{
					itemList.Remove(indensifyList[i]);
				}
			}

			//排序
			if (UnityEngine.PlayerPrefs.GetInt("EquipSortType") == 0)
			{
				// The comparer is picked by the stored EquipSortType, 0 to 5. Any other value
				// leaves the remaining order as it was.
				itemList.Sort((Script.game.constant.SortConst.EquipIntensifySort));
			}
			else if (UnityEngine.PlayerPrefs.GetInt("EquipSortType") == 1)
			{
				itemList.Sort((Script.game.constant.SortConst.EquipGetTimeSort));
			}
			else if (UnityEngine.PlayerPrefs.GetInt("EquipSortType") == 2)
			{
				itemList.Sort((Script.game.constant.SortConst.EquipQuailtySort));
			}
			else if (UnityEngine.PlayerPrefs.GetInt("EquipSortType") == 3)
			{
				itemList.Sort((Script.game.constant.SortConst.EquipFightPowerSort));
			}
			else if (UnityEngine.PlayerPrefs.GetInt("EquipSortType") == 4)
			{
				itemList.Sort((Script.game.constant.SortConst.EquipLvSort));
			}
			else if (UnityEngine.PlayerPrefs.GetInt("EquipSortType") == 5)
			{
				itemList.Sort((Script.game.constant.SortConst.EquipSuitSort));
			}

			//倒序
			if (UnityEngine.PlayerPrefs.GetInt("EquipSortIsOrder") == 1)
			{
				// Reversal happens only when EquipSortIsOrder is 1.
				itemList.Reverse();
			}


			//强化的装备永远排在最前面
			indensifyList.Sort(Script.game.constant.SortConst.EquipIntensifyItemSort);
			for (int i = 0; i < indensifyList.Count; i++)
			{
				// Inserting each one at index 0 reverses their sorted order: sorted A, B, C ends
				// up as C, B, A, ahead of every other item.
				itemList.Insert(0, indensifyList[i]);
			}
			return itemList;
		}
		public static List<NewEquipModel> EquipSort(List<NewEquipModel> list, bool isConceal = false)
		{
			// Uses the same sort choices as the item overload but reads them from LocalDB instead
			// of PlayerPrefs, and puts no group at the front. The input list is sorted in place.
			if (list == null)
			{
				return null;
			}
			//排序
			if (LocalDB.GetInstance().GetInt("EquipSortType") == 0)
			{
				list.Sort((Script.game.constant.SortConst.EquipIntensifySort));
			}
			else if (LocalDB.GetInstance().GetInt("EquipSortType") == 1)
			{
				list.Sort((Script.game.constant.SortConst.EquipGetTimeSort));
			}
			else if (LocalDB.GetInstance().GetInt("EquipSortType") == 2)
			{
				list.Sort((Script.game.constant.SortConst.EquipQuailtySort));
			}
			else if (LocalDB.GetInstance().GetInt("EquipSortType") == 3)
			{
				list.Sort((Script.game.constant.SortConst.EquipFightPowerSort));
			}
			else if (LocalDB.GetInstance().GetInt("EquipSortType") == 4)
			{
				list.Sort((Script.game.constant.SortConst.EquipLvSort));
			}
			else if (LocalDB.GetInstance().GetInt("EquipSortType") == 5)
			{
				list.Sort((Script.game.constant.SortConst.EquipSuitSort));
			}

			//倒序
			if (LocalDB.GetInstance().GetInt("EquipSortIsOrder") == 1)
			{
				list.Reverse();
			}

			// With isConceal set, only equipment not worn by a hero is copied into a new list.
			// Otherwise the sorted input list itself is returned.
			List<NewEquipModel> list1 = new List<NewEquipModel>();
			//是否隐藏已装备的
			if (isConceal)
			{
				for (int i = 0; i < list.Count; i++)
				{
					if (list[i].Hero() == null)
					{
						list1.Add(list[i]);
					}
				}
			}
			else
			{
				list1 = list;
			}
			return list1;
		}
    }
}
