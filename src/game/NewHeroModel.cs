/*
 * Holds one hero's client-side state: table data, server data, worn equipment, suits, skills,
 * stamps, talent flags and attribute lists, plus the checks for level-up, star-up, stage-up and
 * awakening. SetNetData is the entry point for a server hero. It first calls SetHeroLocalData to
 * fill the table-derived fields, and stops there if the hero id has no table row. It then rebuilds
 * the equipment maps through SetEquip and fills skills, stamps, level, experience and talent flags
 * from the stored heroInfoStruct. SetEquip, RemoveEquip and AddOrUpdateEquip keep equipByUid,
 * equipByPartTid and equipByIndex in step, and each of them recomputes the suits through SetSuit.
 * The cost and error checks read item counts from DB.ItemDB and configuration rows from
 * TableManager, and return null when nothing blocks the action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using game.proto;
using game.tab;
using LitJson;
using Script.game.constant;
using Script.game.model;
using UnityEngine;

namespace game
{
   // 英雄 模型
	public class NewHeroModel : NewItemModel
	{
        /// <summary>
        /// Set to true only by SetNetData, and only after the table row for the hero has been
        /// found.
        /// </summary>
        public bool isShow;

        /// <summary>
        /// Copied from the server's talentCount in SetNetData; IsCanUpTianFu reports true whenever
        /// it is above zero.
        /// </summary>
        public int talent;          // 天赋页数
        public List<int> talentList;    // 天赋列表
        
        /// <summary>
        /// Written by SetHeroLv and LevelUp; compared with maxLevel and with the hard cap of 60 in
        /// the level-up, star-up, awakening and red-point checks.
        /// </summary>
        public int level { get=> _level; set=>_level = value; }
        private int _level;
        /// <summary>
        /// SetNetData derives it as star * 10, so a 4-star hero can level to 40 before IsCanStarUp
        /// turns true.
        /// </summary>
        public int maxLevel { get => _maxLevel; set => _maxLevel = value; }
        private int _maxLevel;

        /// <summary>
        /// Written only by CheckRedPoint, which recomputes it on every call.
        /// </summary>
        public bool FosterRed { get => _fosterRed; private set => _fosterRed = value; }
        bool _fosterRed;
        public bool TalentRed { get => _talentRed; private set => _talentRed = value; }
        bool _talentRed;
        /// <summary>
        /// Returns false only when equipByIndex holds exactly six entries; any other count yields
        /// true.
        /// </summary>
        public bool IsCanEquip()
        {
            if (equipByIndex.Count == 6) return false;
            return true;
        }

        internal bool IsCanUpTianFu()
        {
            if (talent > 0) return true;
            return false;
        }

        /// <summary>
        /// Drives maxLevel in SetNetData and gates awakening in IsCanAwaken, which needs 6 or more.
        /// </summary>
        public int star;                 // 星级
        /// <summary>
        /// Set from the hero table in SetHeroLocalData; SetMaxExp uses it to pick the experience
        /// column, and SetSkill passes it to each SkillModel.
        /// </summary>
        public int quality;            // 品质
        /// <summary>
        /// Starts as the table combat value, then SetAttr and SetNetData replace it with the
        /// server's panel warPower.
        /// </summary>
        public int fightPower;      // 战力(英雄表)
        /// <summary>
        /// Combined with jobTid as jobTid * 10 + campTid to key the star-up and awaken table rows
        /// in CheckRedPoint.
        /// </summary>
        public int campTid;         // 阵营Tid
        /// <summary>
        /// Stays "???" when the table camp id has no entry in campNameDic; jobName behaves the same
        /// way with jobNameDic.
        /// </summary>
        public string campName = "???"; 
        public string campIcon;
        public int jobTid;          // 职业Tid
        public int awakenLv;        // 觉醒等级
        public string jobName = "???";   
        public string jobIcon;
        public string avatar;       // 立绘地址
        public string emBattleRoleIcon; // 编队角色地址
        public string halfAvatar;   // 半身像立绘地址
        public string cardAvatar;   // 卡牌立绘地址
        public string listAvatar;   // 列表
        public string speedAvatar;  // 速度头像
        /// <summary>
        /// Passed with tid to TableManagerExt.GetHeroQualityAddData to find the next stage-up cost
        /// row.
        /// </summary>
        public int stageLevel;      // 进阶等级
        public int damageType;      // 伤害类型（1物理，2法术）
        public int heroExp;          // 当前英雄的经验
        /// <summary>
        /// Filled by SetMaxExp from the experience row of the next level.
        /// </summary>
        public int heroExpMax;       // 当前英雄经验的最大值
        public int intimacy;        // 亲密度
        /// <summary>
        ///     技能列表
        /// </summary>
        public List<SkillModel> skills = new List<SkillModel>();
        /// <summary>
        ///     获取首位技能
        /// </summary>
        public XqSkillBean skill0;
        /// <summary>
        /// skill0 and skill1 come from the first two ids of the table skill_list; both stay unset
        /// when that list is missing or has fewer than two ids.
        /// </summary>
        public XqSkillBean skill1;
        
        /// <summary>
        /// SetStamp rebuilds this list with two entries, and stampDic indexes them by their type.
        /// </summary>
        public List<StampModel> stamp = new List<StampModel>();
        public Dictionary<int, StampModel> stampDic = new Dictionary<int, StampModel>();
        
        /// <summary>
        ///     英雄基础属性列表
        /// </summary>
        public List<HeroAttrModel> baseAttrList = new List<HeroAttrModel>();
        /// <summary>
        /// Built only from the hero table by SetConfigAttrList, with no server values involved.
        /// </summary>
        public List<HeroAttrModel> ConfigAttrList = new List<HeroAttrModel>();
        
        /// <summary>
        ///     英雄面板属性列表
        /// </summary>
        public List<HeroAttrModel> panelAttrList = new List<HeroAttrModel>();
        /// <summary>
        ///     英雄成长属性列表
        /// </summary>
        public List<AttrModel> growthAttrList = new List<AttrModel>();
        /// <summary>
        ///     英雄战斗属性列表
        /// </summary>
        public List<AttrModel> battleAttrList = new List<AttrModel>();

        /// <summary>
        ///     装备套装字典
        /// </summary>
        public Dictionary<int, SuitModel> suitDic = new Dictionary<int, SuitModel>();
        /// <summary>
        /// Holds the subset of suitDic whose piece count has reached maxValue, sorted with
        /// SortConst.SuitSort.
        /// </summary>
        public List<SuitModel> suitList = new List<SuitModel>();
        
        /// <summary>
        ///     装备数据字典
        /// </summary>
        public Dictionary<string, NewEquipModel> equipByUid = new Dictionary<string, NewEquipModel>();
        /// <summary>
        ///     装备数据按照部位排序
        /// </summary>
        public List<NewEquipModel> equipByIndex = new List<NewEquipModel>();
        /// <summary>
        ///     英雄所有穿戴装备
        /// </summary>
        public Dictionary<int, NewEquipModel> equipByPartTid = new Dictionary<int, NewEquipModel>();

        /// <summary>
        /// SetNetData appends true, false, false to this list and resets suitIndex to 0.
        /// </summary>
        public List<bool> suitNum = new List<bool>();
        public int suitIndex;

        //推荐阵容
        public int schemeId;
        /// <summary>
        ///     获取英雄天赋
        /// </summary>
        public List<int> giftMap;
        /// <summary>
        ///     英雄天赋是否点亮
        /// </summary>
        public Dictionary<int, bool> heroGift;
        /// <summary>
        ///     战斗力显示天赋点亮显示
        /// </summary>
        public Dictionary<int, bool> heroGiftShow;
        /// <summary>
        /// 英雄天赋用于生成描述
        /// </summary>
        public Dictionary<int, int> heroGiftDic;
        /// <summary>
        /// SetGiftDic resets this to an empty list.
        /// </summary>
        public List<Dictionary<string, double>> giftDic;

        /// <summary>
        /// 英雄法宝
        /// </summary>
        ArtifactModel artifact;
        /// <summary>
        /// 英雄法宝UID
        /// </summary>

        public string artifactId = "";
        /// <summary>
        ///     单个神将信息缓存
        /// </summary>
        public HeroInfoStruct heroInfoStruct = new HeroInfoStruct();
        /// <summary>
        ///     存储英雄的location  
        /// </summary>
        public int mapId;

        /// <summary>
        ///     设置服务器英雄数据
        /// </summary>
        public void SetNetData(HeroInfoStruct data)
        {
            // Stored first because SetHeroLocalData, SetSkill, SetStamp and SetGift read
            // heroInfoStruct, not the parameter.
            heroInfoStruct = data;
            // A null result means the hero id has no table row; the model then keeps the new
            // struct, but nothing else below runs.
            if (SetHeroLocalData(data.heroId, data.heroLv, data.id) == null) return;
            isShow = true;
            // Starting from empty maps ensures that only the uids listed in equipBagIds end up as
            // worn pieces.
            equipByUid.Clear();
            equipByIndex.Clear();
            equipByPartTid.Clear();
            for (int i = 0; i < data.equipBagIds.Count; i++)
            {
                // The items are marked as worn by this hero in NewHeroDB.AddHero, once GetHero
                // finds this model by its uid.
                SetEquip(data.equipBagIds[i]);
            }
            // Each call appends three more entries rather than replacing the list.
            suitNum.Add(true);
            suitNum.Add(false);
            suitNum.Add(false);
            suitIndex = 0;
            // An empty artifactBagId leaves artifactId at its previous value, which starts as "".
            if (!heroInfoStruct.artifactBagId.Equals(""))
            {
                artifactId = heroInfoStruct.artifactBagId;
            }
            // SetSkill and SetStamp rely on tid, quality and the table row that SetHeroLocalData
            // has already loaded.
            SetSkill();
            SetStamp();
            star = data.heroStar;
            talent = data.talentCount;
            awakenLv = data.awakenLv;
            talentList = data.talentList;
            // For example, star 5 gives maxLevel 50.
            maxLevel = star * 10;
            heroExp = data.heroExp;
            intimacy = data.intimacy;
            // Replaces the level passed through SetHeroLocalData with the server's level and
            // experience; quality is already set at this point, so the experience cap reads the
            // right column.
            SetHeroLv(heroInfoStruct.heroLv, heroInfoStruct.heroExp);
            SetMaxExp(heroInfoStruct.heroLv);
            SetGiftDic();
            SetGift();
            // The server's war power overrides the table combat value that SetHeroLocalData
            // stored.
            fightPower = data.panelStruct.warPower;
            mapId = data.mapId;
        }
        /// <summary>
        ///     设置穿戴装备
        /// </summary>
        public void SetEquip(string uid)
        {
            // GetEquip can return null, which the check below handles; a null piece is still
            // stored in equipByUid under its uid but never reaches the part map.
            NewEquipModel equipModel = DB.NewEquipDB.GetEquip(uid);
            if (equipByUid.ContainsKey(uid))
                equipByUid[uid] = equipModel;
            else
                equipByUid.Add(uid, equipModel);
            if (equipModel != null)
            {
                // Each part holds one piece, so a later uid with the same partTid replaces the
                // earlier one in equipByPartTid.
                if (equipByPartTid.ContainsKey(equipModel.partTid))
                    equipByPartTid[equipModel.partTid] = equipModel;
                else
                    equipByPartTid.Add(equipModel.partTid, equipModel);
            }
            // Rebuilt from the part map, so equipByIndex follows equipByPartTid's enumeration
            // order and holds at most one piece per part.
            equipByIndex = equipByPartTid.Values.ToList();
            SetSuit();
        }
        /// <summary>
        ///     设置天赋点亮状态
        /// </summary>
        public void SetGift()
        {
            // Fresh dictionaries on each call keep flags from an earlier talentList from
            // lingering.
            heroGift = new Dictionary<int, bool>();
            heroGiftShow = new Dictionary<int, bool>();
            // Pre-fills keys 1 to 12 with false.
            for (int i = 0; i < 12; i++)
            {
                heroGift.Add(i + 1, false);
                heroGiftShow.Add(i + 1, false);
            }
            for (int i = 0; i < heroInfoStruct.talentList.Count; i++)
            {
                // heroGift is lit by talent id, while heroGiftShow lights the first N slots by
                // count. For example, talentList [7, 3] sets heroGift[7] and heroGift[3], and
                // heroGiftShow[1] and heroGiftShow[2]. A talent id outside 1–12 adds a new key.
                heroGift[heroInfoStruct.talentList[i]] = true;
                heroGiftShow[i + 1] = true;
            }
        }
        /// <summary>
        ///     获取英雄法宝
        /// </summary>
        public ArtifactModel GetArtifactModel()
        {
            // An empty id returns null without a database lookup.
            if (artifactId.Equals("")) return null;
            return DB.ArtifactDB.GetArtifact(artifactId);
        }
        public void SetGiftDic()
        {
            giftDic = new List<Dictionary<string, double>>();
        }
        /// <summary>
        ///     设置当前等级经验上限
        /// </summary>
        public void SetMaxExp(int heroLv)
        {
            // Level 60 is the cap, so heroExpMax keeps its previous value there. Otherwise the row
            // for the next level is read; for example, level 10 at quality 4 gives row 11's r4Exp.
            // A quality other than 3, 4 or 5 leaves heroExpMax unchanged.
            if (heroLv == 60) return;
            XqHeroExpBean expData = TableManager.GetXqHeroExpData(heroLv + 1);
            if (quality == 3)
            {
                heroExpMax = expData.r3Exp;
                return;
            }
            if (quality == 4)
            {
                heroExpMax = expData.r4Exp;
                return;
            }
            if (quality == 5)
            {
                heroExpMax = expData.r5Exp;
            }
        }
        /// <summary>
        ///     设置装备套装
        /// </summary>
        public void SetSuit()
        {
            // Rebuilt from scratch from equipByIndex on each call.
            suitDic.Clear();
            suitList.Clear();
            for (int i = 0; i < equipByIndex.Count; i++)
            {
                // The first piece of a suit creates its SuitModel. Each later piece increments
                // value and sets isActivate once value reaches maxValue.
                if (suitDic.ContainsKey(equipByIndex[i].suitTid))
                {
                    SuitModel suitModel = suitDic[equipByIndex[i].suitTid];
                    suitModel.value++;
                    if (suitModel.value >= suitModel.maxValue)
                    {
                        suitModel.isActivate = true;
                    }
                }
                else
                {
                    suitDic.Add(equipByIndex[i].suitTid, new SuitModel(equipByIndex[i].suitTid));
                }
            }
            // Only suits whose count reached maxValue are copied into suitList.
            List<SuitModel> suits = suitDic.Values.ToList();
            for (int i = 0; i < suits.Count; i++)
            {
                if (suits[i].value >= suits[i].maxValue)
                {
                    suitList.Add(suits[i]);
                }
            }
            suitList.Sort(SortConst.SuitSort);
        }
        
        /// <summary>
        /// True only below both the cap of 60 and maxLevel. For example, with star 4 (maxLevel 40),
        /// level 40 returns false, and IsCanStarUp returns true instead.
        /// </summary>
        public bool IsCanLevelUp()
        {
            if (level >= 60) return false;
            if (level < maxLevel) return true;
            return false;
        }
        /// <summary>
        /// Below 60, this is the exact complement of IsCanLevelUp.
        /// </summary>
        public bool IsCanStarUp()
        {
            if (level >= maxLevel && level<60) return true;
            return false;
        }
        public bool IsCanAwaken()
        {
            // Requires star 6 or more, an awaken level below 6 and hero level 60 or more, all at
            // once.
            if (star >= 6 && awakenLv < 6 && level >= 60) return true;
            return false;
        }
        
        /// <summary>
        ///     设置印记
        /// </summary>
        public void SetStamp() {
            // A missing table row leaves stamp and stampDic as they were.
            var data = TableManager.GetXqHeroRoleData(heroInfoStruct.heroId);
            if (data == null)
                return;
            stamp.Clear();
            // The first stamp uses the table waking_type with the self values and index 1; the
            // second uses prop_type with the flock values, index 2 and the table's local list.
            stamp.Add(new StampModel(data.waking_type,heroInfoStruct.selfStampValue, heroInfoStruct.selfStampMaxValue, 1, new List<int>{1,0,0,0}));
            stamp.Add(new StampModel(data.prop_type,heroInfoStruct.flockStampValue, heroInfoStruct.flockStampMaxValue, 2, data.local));
            stampDic.Clear();
            // Grouping with ToLookup keeps the first stamp of each type, so a duplicate type
            // cannot make ToDictionary throw.
            stampDic = stamp.ToLookup(item => item.type)
                .ToDictionary(item => item.Key, item => item.First());
        }
        private void SetSkill()
        {
            // Each server skill becomes a SkillModel built with this hero's tid and quality, so
            // this must run after SetHeroLocalData.
            var heroSkill = heroInfoStruct.skillList;
            for (int i = 0; i < heroSkill.Count; i++)
            {
                HeroSkillStruct heroSkillStruct = heroSkill[i];
                var skillModel = new SkillModel(heroSkillStruct.skillId,tid, quality)
                {
                    level = heroSkillStruct.skillLv
                };
                skills.Add(skillModel);
            }
        }
       
        private void SetScore() { }
        /// <summary>
        ///     获取本地英雄数据
        /// </summary>
        /// <param name="heroTid"></param>
        public NewHeroModel SetHeroLocalData(int heroTid, int level = 0, string uid = null)
        {
            // Loads the base item data with a count of 0 before the hero-specific fields.
            SetItemLocalData(heroTid, 0);
            var tabHeroData = TableManager.GetXqHeroRoleData(heroTid);
            // Returns null before any hero field is touched; SetNetData depends on this to abort.
            if (tabHeroData == null) return null;
            this.uid = uid;
            name = tabHeroData.name;
            tid = heroTid;
            // A null table avatar becomes "" for icon and avatar, and the path concatenations
            // below then yield bare folder paths such as "icons/hero/half/".
            icon = tabHeroData.avatar ?? "";
            avatar = tabHeroData.avatar ?? "";
            halfAvatar = "icons/hero/half/" + tabHeroData.avatar;
            cardAvatar = "icons/hero/card/"+ tabHeroData.avatar;
            emBattleRoleIcon = "icons/hero/biandui/"+ tabHeroData.avatar;
            listAvatar = "icons/hero/list/"+ tabHeroData.avatar;
            speedAvatar = "icons/hero/speed/"+tabHeroData.avatar;
            SetConfigAttrList(tabHeroData);
            // Resets to level 1 with zero experience before LevelUp applies the requested level.
            SetHeroLv(1, 0);
            fightPower = Convert.ToInt32(tabHeroData.combat);
            quality = tabHeroData.quality;
            jobTid = tabHeroData.job;
            // With fewer than two skill ids, an error is logged and skill0 and skill1 keep their
            // previous values.
            if (tabHeroData.skill_list == null || tabHeroData.skill_list.Count<2)
            {
                Debug.LogError(tid + "没有技能配置或配置不全");
            }
            else
            {
                skill0 = TableManager.GetXqSkillData(tabHeroData.skill_list[0]);
                skill1 = TableManager.GetXqSkillData(tabHeroData.skill_list[1]);
            }
            // 职业名称和Icon
            jobName = jobNameDic.ContainsKey(tabHeroData.job) ? jobNameDic[tabHeroData.job] : "???";
            jobIcon = UICommonUtils.GetWhiteJobIconUrl(jobTid);
            // 阵营名称和Icon
            campTid = tabHeroData.camp;
            campName = campNameDic.ContainsKey(tabHeroData.camp) ? campNameDic[tabHeroData.camp] : "???";
            campIcon = UICommonUtils.GetCampIconUrl(campTid);

            // LevelUp changes only level, so the experience values from SetHeroLv(1, 0) remain;
            // the default argument leaves level at 0.
            LevelUp(level);
            // heroInfoStruct starts as an empty struct, so heroes that only come from the table
            // (no uid) skip this and keep the table combat power.
            if (uid != null)
            {
                SetAttr(heroInfoStruct.basicStruct, heroInfoStruct.panelStruct);
            }
            // Leaves the equipment empty; SetNetData refills it from equipBagIds.
            equipByUid.Clear();
            equipByIndex.Clear();
            equipByPartTid.Clear();
            return this;
        }
        /// <summary>
        /// 当只有英雄属性战力发生变化
        /// </summary>
        /// <param name="panelStruct"></param>
        public void SetAttr(HeroAttrStruct panelStruct) {
            // Updates only the panel list, leaving baseAttrList untouched. fightPower changes even
            // when the table row is missing.
            fightPower = panelStruct.warPower;
            var roleData =TableManager.GetXqHeroRoleData(heroInfoStruct.heroId);
            if (roleData !=null) {
                panelAttrList.Clear();
                // Each HeroAttrModel pairs an attribute id with the server value and the table
                // value; the id order matches baseAttrList and ConfigAttrList.
                panelAttrList.Add(new HeroAttrModel(120, panelStruct.blood, roleData.hp));
                panelAttrList.Add(new HeroAttrModel(100, panelStruct.atk, roleData.ad));
                panelAttrList.Add(new HeroAttrModel(110, panelStruct.dc, roleData.defend));
                panelAttrList.Add(new HeroAttrModel(130, panelStruct.speed, roleData.speed));
                panelAttrList.Add(new HeroAttrModel(140, panelStruct.criticalStrike, roleData.crit));
                panelAttrList.Add(new HeroAttrModel(160, panelStruct.criticalHarm, roleData.crit_damage));
                panelAttrList.Add(new HeroAttrModel(190, panelStruct.effectHit, roleData.effect_hit));
                panelAttrList.Add(new HeroAttrModel(200, panelStruct.effectResist, roleData.effect_resist));
            }
        }
        public void SetConfigAttrList(XqHeroRoleBean bean) {
            ConfigAttrList.Clear();
            // The first three values are 11% of the table value; for example, hp 1000 becomes 110.
            ConfigAttrList.Add(new HeroAttrModel(120, bean.hp * 0.11, bean.hp));
            ConfigAttrList.Add(new HeroAttrModel(100, bean.ad * 0.11, bean.ad));
            ConfigAttrList.Add(new HeroAttrModel(110, bean.defend * 0.11, bean.defend));
            int sp = 0;
            // The speed reduction depends on job: 3 for jobs 1 and 2, 6 for jobs 3 and 6, 4 for
            // jobs 4 and 5, and 0 otherwise. For example, table speed 100 on job 3 gives 94.
            if (bean.job == 1 || bean.job == 2)
            {
                sp = 3;
            }
            else if (bean.job == 3 || bean.job == 6)
            {
                sp = 6;
            }
            else if (bean.job == 4 || bean.job == 5)
            {
                sp = 4;
            }
            ConfigAttrList.Add(new HeroAttrModel(130, bean.speed- sp, bean.speed));
            // The last four attributes use fixed values, the same for every hero.
            ConfigAttrList.Add(new HeroAttrModel(140, 0.15,0.15));
            ConfigAttrList.Add(new HeroAttrModel(160, 1.5,1.5));
            ConfigAttrList.Add(new HeroAttrModel(190, 0, 0));
            ConfigAttrList.Add(new HeroAttrModel(200, 0, 0));
        }
        /// <summary>
        /// 各种属性改变后重新去设置属性列表
        /// </summary>
        public void SetAttr(HeroAttrStruct basicStruct, HeroAttrStruct panelStruct)
        {
            // fightPower is updated before the table lookup, so it changes even when the row is
            // missing and both lists are kept.
            fightPower = panelStruct.warPower;
            var roleData = TableManager.GetXqHeroRoleData(heroInfoStruct.heroId);
            if (roleData == null)
                return;
            baseAttrList.Clear();
            baseAttrList.Add(new HeroAttrModel(120, basicStruct.blood, roleData.hp));
            baseAttrList.Add(new HeroAttrModel(100, basicStruct.atk, roleData.ad));
            baseAttrList.Add(new HeroAttrModel(110, basicStruct.dc, roleData.defend));
            baseAttrList.Add(new HeroAttrModel(130, basicStruct.speed, roleData.speed));
            baseAttrList.Add(new HeroAttrModel(140, basicStruct.criticalStrike, roleData.crit));
            baseAttrList.Add(new HeroAttrModel(160, basicStruct.criticalHarm, roleData.crit_damage));
            baseAttrList.Add(new HeroAttrModel(190, basicStruct.effectHit, roleData.effect_hit));
            baseAttrList.Add(new HeroAttrModel(200, basicStruct.effectResist, roleData.effect_resist));

            panelAttrList.Clear();
            panelAttrList.Add(new HeroAttrModel(120, panelStruct.blood, roleData.hp));
            panelAttrList.Add(new HeroAttrModel(100, panelStruct.atk, roleData.ad));
            panelAttrList.Add(new HeroAttrModel(110, panelStruct.dc, roleData.defend));
            panelAttrList.Add(new HeroAttrModel(130, panelStruct.speed, roleData.speed));
            panelAttrList.Add(new HeroAttrModel(140, panelStruct.criticalStrike, roleData.crit));
            panelAttrList.Add(new HeroAttrModel(160, panelStruct.criticalHarm, roleData.crit_damage));
            panelAttrList.Add(new HeroAttrModel(190, panelStruct.effectHit, roleData.effect_hit));
            panelAttrList.Add(new HeroAttrModel(200, panelStruct.effectResist, roleData.effect_resist));
        }
        /// <summary>
        ///     本地英雄升级
        /// </summary>
        /// <param name="newLevel"></param>
        public void LevelUp(int newLevel)
        {
            // Changes only level; experience and heroExpMax are left alone.
            level = newLevel;
        }
        /// <summary>
        /// Also refreshes heroExpMax through SetMaxExp, using the current quality.
        /// </summary>
        public void SetHeroLv(int lv, int exp) {
            level = lv;
            heroExp = exp;
            SetMaxExp(lv);
        }
        /// <summary>
        /// 通过部位取出当前装备
        /// </summary>
        public NewEquipModel GetEquipByPartTid(int partTid)
        {
            // Returns null for an empty part instead of throwing.
            if (!equipByPartTid.ContainsKey(partTid)) return null;
            return equipByPartTid[partTid];
        }
        public bool IsMaxBreach() {
            return GetNextBreachCfg() == null;
        }
        public HeroPurifiAddBean GetNextBreachCfg() {
            return null;
        }
        public string GetStageUpError()
        {
            // The checks run in order: missing row, then a missing owned record, then hero count,
            // then item count; the first failure returns its message.
            HeroQualityAddBean nextCfg= TableManagerExt.GetHeroQualityAddData(tid, stageLevel);
            if (nextCfg == null) {
                return "已满级";
            }
            var needHero= DB.ItemDB.GetItem(nextCfg.costHeroTid);
            var needItem = DB.ItemDB.GetItem(nextCfg.costItemTid);
            // If either owned record is missing, a generic shortage string is returned.
            if (needHero ==null || needItem ==null) {
                return "???不足";
            }
            if (needHero.count < nextCfg.costHeroCount) {
                return needHero.name + "不足";
            }
            if (needItem.count < nextCfg.costItemCount) {
                return needItem.name + "不足";
            }
            return null;
        }
        public List<NewItemModel> GetStageUpCostItems()
        {
            // Only the inputs that fall short are listed, each with the full required count. For
            // example, needing 2 copies while owning 1 yields an entry with count 2. If both are
            // enough, the list is empty; null means there is no row.
            var cfg = TableManagerExt.GetHeroQualityAddData(tid, stageLevel);
            if (cfg == null)
            {
                return null;
            }
            var res = new List<NewItemModel>();
            if (DB.ItemDB.GetCountByTid(cfg.costHeroTid)< cfg.costHeroCount)
            {
                res.Add(new NewItemModel().SetItemLocalData(cfg.costHeroTid, cfg.costHeroCount));
            }
            if (DB.ItemDB.GetCountByTid(cfg.costItemTid) < cfg.costItemCount)
            {
                res.Add(new NewItemModel().SetItemLocalData(cfg.costItemTid, cfg.costItemCount));
            }
            return res;
        }

        /// <summary>
        ///     判断角色升级物品是否满足且满足玩家等级
        /// </summary>
        public string GetLevelUpError(int addLevel) {
            // The checks run in order: player level, then maxLevel, then the target row, then the
            // item config, then the owned count. For example, level 30 with maxLevel 30 and
            // addLevel 1 fails on the limit message once the player level exceeds 30.
            if (level >= DB.MainDB.playerInfoStruct.roleLv) return "英雄等级最多只能升到和玩家一样的等级";
            if (level + addLevel > maxLevel) return "突破后可提升等级上限";
            // The cost row is read at the target level, level + addLevel, not at the next single
            // level.
            HeroLvBean cfg = TableManager.GetHeroLvData(level + addLevel);
            if (cfg == null)  return "已满级";
            ItemBean needItem = TableManager.GetItemData(cfg.costItemTid);
            if (needItem == null)  return "物品配置错误";
            int costItemCount = cfg.costItemCount;
            NewItemModel newItemModel = DB.ItemDB.GetItem(cfg.costItemTid);
            if (newItemModel == null || newItemModel.count < costItemCount) return needItem.name + "不足";
            return null;
        }
        /// <summary>
        ///     获取升级所需物品
        /// </summary>
        /// <param name="addLevel"></param>
        public List<NewItemModel> GetLevelUpCostItems(int addLevel) {
            // Returns a single entry with the full cost, whatever the player owns, or null when
            // the target level has no row.
            HeroLvBean cfg= TableManager.GetHeroLvData(level + addLevel);
            if (cfg == null) return null;
            List<NewItemModel> list = new List<NewItemModel>();
            list.Add(new NewItemModel().SetItemLocalData(cfg.costItemTid, cfg.costItemCount));
            return list;
        }
        /// <summary>
        /// 判断角色是否满足升级条件+满足才能调数据接口
        /// </summary>
        public string GetBreachError() {
            // The checks run in order: missing row, then hero level below hero_lv, then a missing
            // owned record, then the item count.
            var cfg = GetNextBreachCfg();
            if (cfg == null)
            {
                return "已满级";
            }
            if (level < cfg.hero_lv) return string.Format("英雄升到{0}级才可继续提升",cfg.hero_lv);
            NewItemModel newItemModel = DB.ItemDB.GetItem(cfg.costItemTid);
            if (newItemModel == null)
            {
                return "???不足";
            }
            int costItemCount = cfg.costItemCount;
            if (newItemModel.count < costItemCount) return newItemModel.name + "不足";
            return null;
        }
        public List<NewItemModel> GetBreachCostItems()
        {
            // A single entry carries the full breach cost, or null when there is no row.
            var cfg = GetNextBreachCfg();
            if (cfg == null)
            {
                return null;
            }
            var res = new List<NewItemModel>();
            res.Add(new NewItemModel().SetItemLocalData(cfg.costItemTid, cfg.costItemCount));
            return res;
        }
        /// <summary>
        ///     统计穿戴的指定套装装备数量
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ignoreEquipUid"></param>
        /// <returns></returns>
        public int GetEquipNumBySuitId(int id, string ignoreEquipUid = null) {
            // A piece whose uid equals ignoreEquipUid is left out of the count.
            int num = 0;
            for (int i = 0; i < equipByIndex.Count; i++) {
                NewEquipModel equipModel = equipByIndex[i];
                if (ignoreEquipUid == equipModel.uid)
                    continue;
                if (equipModel.suitTid == id)
                    num++;
            }
            return num;
        }
        /// <summary>
        ///     移除装备
        /// </summary>
        public void RemoveEquip(NewEquipModel equipModel)
        {
            // An unknown uid returns at once, leaving the piece's wear state untouched.
            if (!equipByUid.ContainsKey(equipModel.uid))
                return;
            equipByUid.Remove(equipModel.uid);
            // Clears the part slot by the piece's partTid, whichever piece currently fills it.
            equipByPartTid.Remove(equipModel.partTid);
            for (var i = equipByIndex.Count - 1; i >= 0; i--)
            {
                if (equipByIndex[i].uid == equipModel.uid)
                {
                    equipByIndex.RemoveAt(i);
                    continue;
                }
            }
            // Wearer id "0" together with haveWear 0 marks the piece as worn by no hero.
            equipModel.SetWaerEquipHero("0");
            equipModel.haveWear = 0;
            SetSuit();
        }
        public void RemoveAllEquip() {
            // Iterates backwards because RemoveEquip deletes entries from equipByIndex during the
            // loop.
            for (var i = equipByIndex.Count - 1; i >= 0; i--)
            {
                RemoveEquip(equipByIndex[i]);
            }
            SetSuit();
        }


        /// <summary>
        ///     添加或装备
        /// </summary>
        public void AddOrUpdateEquip(NewEquipModel equipModel) {
            // A piece already worn by this hero is first detached, so equipByIndex does not end up
            // holding it twice.
            if (equipByUid.ContainsKey(equipModel.uid)) {
                RemoveEquip(equipModel);
            }
            equipByUid[equipModel.uid] = equipModel;
            equipByPartTid[equipModel.partTid] = equipModel;
            equipByIndex.Add(equipModel);
            // Marks this hero's uid as the wearer, sets haveWear to 1 and sets optionalState to
            // -1.
            equipModel.SetWaerEquipHero(uid);
            equipModel.haveWear = 1;
            equipModel.optionalState = -1;
            SetSuit();
        }
        /// <summary>
        ///     检查装备套装
        /// </summary>
        /// <returns></returns>
        public List<int> CheckEquipSuit() {
            // Returns part ids, not suit ids, for worn pieces that belong to an activated suit in
            // suitList.
            var equipParts = equipByPartTid.Keys.ToList();
            var suits = new List<int>();
            for (int i = 0; i < suitList.Count; i++)
            {
                if (suitList[i].isActivate==true)
                {
                    for (int j = 0; j < equipParts.Count; j++)
                    {
                        if (equipByPartTid[equipParts[j]] != null
                            && equipByPartTid[equipParts[j]].suitTid == suitList[i].tid)
                        {
                            suits.Add(equipParts[j]);
                        }
                    }
                }
            }
            return suits;
        }
        /// <summary>
        /// 向上找存在的装备并返回
        /// </summary>
        /// <param name="partTid"></param>
        /// <returns></returns>
        public NewEquipModel GetLastEquip(int partTid) {
            // Finds the first occupied part strictly below partTid, down to WEAPON inclusive, or
            // returns null if none is found.
            partTid--;
            for (int i = partTid; i >= (int)EquipData.EquipType.WEAPON; i--) {
                if (equipByPartTid.ContainsKey(i)) {
                    return equipByPartTid[i];
                }
            }
            return null;
        }
        /// <summary>
        ///     向下找存在的装备并返回
        /// </summary>
        public NewEquipModel GetNextEquip(int partTid) {
            // Finds the first occupied part strictly above partTid, up to ENDEQIP inclusive, or
            // returns null if none is found.
            partTid++;
            for (int i = partTid; i <= (int)EquipData.EquipType.ENDEQIP; i++) {
                if (equipByPartTid.ContainsKey(i)) {
                    return equipByPartTid[i];
                }
            }
            return null;
        }
        /// <summary>
        ///     设置英雄全部红点
        /// </summary>
        public void CheckRedPoint() {
            var fosterRed = false;
            // The star-up and awaken branches cannot both run; a level below maxLevel, or level 60
            // with awaken level 6, leaves the flag false.
            if (level >= maxLevel && level < 60)//进阶
            {
                // The row key joins job and camp; for example, job 3 and camp 2 give 32.
                XqHeroUpStarBean heroUpTab = TableManager.GetXqHeroUpStarData(jobTid * 10 + campTid);
                var heroUpItems = DB.NewHeroDB.GetStarUpItems(heroUpTab,star);
                int heroUpItemsCount = 0;
                if (heroUpItems != null) {
                    for (int j = 0; j < heroUpItems.Count; j++) {
                        if (DB.ItemDB.GetCountByTid(heroUpItems[j].tid) >= heroUpItems[j].count) {
                            heroUpItemsCount++;
                        }
                    }
                }
                // Lit only when every required item is owned in full. A null list keeps it off,
                // while an empty list lights it, because 0 equals 0.
                if (heroUpItems != null && heroUpItemsCount == heroUpItems.Count) {
                    fosterRed = true;
                }
            }
            else if (level >= 60 && awakenLv < 6)//觉醒
            {
                // Uses the same job-and-camp key for the awaken row, looked up at the current
                // awaken level.
                XqwakeupBean heroAwakenTab = TableManager.GetXqwakeupData(jobTid * 10 + campTid);
                var heroUpItems = DB.NewHeroDB.GetAwakenItemList(heroAwakenTab,awakenLv);
                int heroUpItemsCount = 0;
                if (heroUpItems != null) {
                    for (int j = 0; j < heroUpItems.Count; j++) {
                        if (DB.ItemDB.GetCountByTid(heroUpItems[j].tid) >= heroUpItems[j].count) {
                            heroUpItemsCount++;
                        }
                    }
                }
                if (heroUpItems != null && heroUpItemsCount == heroUpItems.Count) {
                    fosterRed = true;
                }
            }
            // Assigned once at the end, so a missing row or list simply leaves the flag false.
            FosterRed = fosterRed;
        } 
        /// <summary>
        /// These are the job and camp display names keyed by table id, read in SetHeroLocalData
        /// with "???" as the fallback.
        /// </summary>
        private static Dictionary<int, string> jobNameDic = new Dictionary<int, string> { {1, "战士" }, {2, "法师" }, {3, "刺客" }, {4, "骑士" }, {5, "精灵师" }, {6, "射手" }, };
        private static Dictionary<int, string> campNameDic = new Dictionary<int, string> { {1, "光属性" }, {2, "暗属性" }, {3, "木属性" }, {4, "水属性" }, {5, "火属性" }, };
	}
}
