/*
 * Combines a hero's upgrade network data with its bag model and hero config row, and answers
 * queries about power, attributes, skills, expedition hp and equipment. Power, hp and attributes
 * are read again from DB.HeroDB on each call, keyed by the config id. The Get...Error methods run
 * their checks in a fixed order and return the first failure as a display message, or null when
 * the action may proceed. The Can... methods report whether any equipped item passes its own
 * check, and ResetHero zeroes progression fields on the shared network object.
 */
using System.Collections.Generic;
using System.Linq;
using game.common;
using game.proto;
using game.tab;

namespace game.model
{
    /// <summary>
    /// 英雄提升详情数据
    /// </summary>
    public class HeroUpModel
    {
        /// <summary>
        /// 战力
        /// </summary>
        public int totalFightPower
        {
            // Looked up on every read with no caching, so it reflects whatever DB.HeroDB currently
            // holds for this config id.
            get { return DB.HeroDB.GetBattleAttr(cfgData.id).warPower; }
        }
        
        /// <summary>
        /// 单卡战力
        /// </summary>
        public int fightPower
        {
            // Same lookup as totalFightPower, reading the heroPower field instead.
            get { return DB.HeroDB.GetBattleAttr(cfgData.id).heroPower; }
        } 

        /// <summary>
        /// 网络数据
        /// </summary>
        public readonly HeroUpStruct netData;

        /// <summary>
        /// 关联的英雄背包数据
        /// </summary>
        public HeroBagModel bagData;

        /// <summary>
        /// 表格数据
        /// </summary>
        public readonly HeroBean cfgData;

        /// <summary>
        /// bagData must not be null, because the config row is taken from it; cfgData stays fixed
        /// even if bagData is replaced later.
        /// </summary>
        public HeroUpModel(HeroUpStruct netData, HeroBagModel bagData)
        {
            this.netData = netData;
            this.bagData = bagData;
            cfgData = bagData.cfgData;
        }

        public int GetAptitude()
        {
            return netData.aptitude;
        }

        public int GetQuality()
        {
            return DB.HeroDB.GetHeroQuality(this);
        }

        public HeroskillLevelBean GetSkill()
        {
            HeroskillLevelBean skill = null;
            // Scans every skill-level row and keeps the last match, in the table's enumeration
            // order, whose quality does not exceed awakenLv, or null if none match. Example: rows
            // with quality 0, 2 and 4 in that order and awakenLv 3 leave the quality-2 row.
            var skills = TableManager.GetTable<HeroskillLevelBean>("HeroskillLevel").Values.ToArray();
            foreach (var heroskillLevelBean in skills)
            {
                if (heroskillLevelBean.heroid == netData.heroId && netData.awakenLv >= heroskillLevelBean.quality)
                {
                    skill = heroskillLevelBean;
                }
            }

            return skill;
        }
        
        public List<HeroskillLevelBean> GetSkills()
        {
            List<HeroskillLevelBean> skill = new List<HeroskillLevelBean>();
            var skills = TableManager.GetTable<HeroskillLevelBean>("HeroskillLevel").Values.ToArray();
            foreach (var heroskillLevelBean in skills)
            {
                // Collects every row for this hero regardless of awaken level, in table
                // enumeration order; the list is empty when none match.
                if (heroskillLevelBean.heroid == netData.heroId)
                {
                    skill.Add(heroskillLevelBean);
                }
            }

            return skill;
        }

        /// <summary>
        /// 冒险剩余血量
        /// </summary>
        /// <returns></returns>
        public int GetPlayExpeditionHp()
        {
            // Keyed by the instance id netData.id, not by the hero type id that the hp and
            // attribute lookups below use.
            return DB.PlayExpeditionDB.GetHeroHp(netData.id);
        }

        /// <summary>
        /// 冒险最大血量
        /// </summary>
        /// <returns></returns>
        public int GetPlayExpeditionMaxHp()
        {
            return DB.PlayExpeditionDB.GetHeroMaxHp(netData.id);
        }

        /// <summary>
        /// 英雄血量
        /// </summary>
        /// <returns></returns>
        public int GetHp()
        {
            return DB.HeroDB.GetHeroBattleAttrs(cfgData.id).hp;
        }

        /// <summary>
        /// 获取英雄基础属性
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, double> GetBaseAttrs()
        {
            // Builds a new map on each call from five base values under fixed integer attribute
            // keys; the keys are distinct, so Add never meets a duplicate.
            Dictionary<int, double> attrs = new Dictionary<int, double>();
            BasicAttributeStruct basicAttributes = DB.HeroDB.GetHeroBaseAttrs(cfgData.id);
            attrs.Add(201, basicAttributes.basicHp);
            attrs.Add(202, basicAttributes.basicAtk);
            attrs.Add(206, basicAttributes.basicMAtk);
            attrs.Add(204, basicAttributes.basicDc);
            attrs.Add(208, basicAttributes.basicMdc);

            return attrs;
        }

        /// <summary>
        /// 获取战斗总属性
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, double> GetBattleAttrs()
        {
            // Turns the hero's battle attribute record into a key-value map through DB.HeroDB.
            var battleAttrs = DB.HeroDB.GetBattleAttrs(DB.HeroDB.GetHeroBattleAttrs(cfgData.id));
            return battleAttrs;
        }

        /// <summary>
        /// 是否存在空闲的大于自身战力的装备
        /// </summary>
        /// <returns></returns>
        public bool HaveMorePowerFreeEquip()
        {
            // Checks parts 1 through 7 and stops at the first part that reports a stronger free
            // item.
            for (int i = 1; i <= 7; i++)
            {
                if (DB.EquipDB.HaveMorePowerFreeEquipOfPart(netData.id, i)) return true;
            }

            return false;
        }

        /// <summary>
        /// 是否存在可以强化的装备
        /// </summary>
        /// <returns></returns>
        public bool CanIntensifyHeroEquips()
        {
            var heroEquips = DB.EquipDB.GetEquipsByHeroUID(netData.id);
            // A null or empty equipment list means nothing can be intensified.
            if (heroEquips == null || heroEquips.Count == 0) return false;
            for (int i = 0; i < heroEquips.Count; i++)
            {
                var heroEquip = heroEquips[i];
                // A null error string from the item's check means the action is allowed; the
                // advance and wash loops below use the same rule.
                if (heroEquip.GetNormalIntensifyError(1) == null) return true;
            }

            return false;
        }

        /// <summary>
        /// 是否存在可以提品的装备
        /// </summary>
        /// <returns></returns>
        public bool CanAdvanceHeroEquips()
        {
            var heroEquips = DB.EquipDB.GetEquipsByHeroUID(netData.id);
            for (int i = 0; i < heroEquips.Count; i++)
            {
                var heroEquip = heroEquips[i];
                if (heroEquip.GetNormalAdvanceError() == null) return true;
            }

            return false;
        }

        /// <summary>
        /// 是否存在可以洗练的装备
        /// </summary>
        /// <returns></returns>
        public bool CanWashHeroEquips()
        {
            var heroEquips = DB.EquipDB.GetEquipsByHeroUID(netData.id);
            for (int i = 0; i < heroEquips.Count; i++)
            {
                var heroEquip = heroEquips[i];
                if (heroEquip.GetNormalWashError(0)==null) return true;
            }

            return false;
        }

        public string GetWearEquipError(EquipModel equipModel)
        {
            if (equipModel == null)
            {
                return "不明的装备。";
            }

            // An equipment damage type of 0 fits any hero; any other value must equal the hero's
            // own damage type.
            if (equipModel.equipConfig.damageType != 0 && cfgData.damageType != equipModel.equipConfig.damageType)
            {
                return "装备类型匹配错误。";
            }

            // Example: a level 19 hero and an item with equip_level 20 get the message naming
            // Lv20.
            if (netData.heroLv < equipModel.equipConfig.equip_level)
            {
                return $"等级不足Lv{equipModel.equipConfig.equip_level}, 无法穿戴。";
            }

            return null;
        }
        
        

        /// <summary>
        /// The cap check uses the current level plus addLevel. The cost
        /// comes from the config row for the target level, and a missing row means the hero is at
        /// max level.
        /// </summary>
        public string GetUpLevelError(int addLevel)
        {
            // Example: heroLv 30, addLevel 1 and player roleLv 30 give 31 > 30, so the request is
            // rejected before any table lookup.
            if (netData.heroLv + addLevel > DB.MainDB.playerInfoStruct.roleLv)
            {
                
                return "英雄等级最多只能升到和玩家一样的等级";
            }
            
            var nextCfg = TableManager.GetHeroLvData(netData.heroLv+addLevel);
            if (nextCfg==null)
            {
                return "已满级";
            }

            var mtCfg = TableManager.GetItemData(nextCfg.costItemTid);
            if (mtCfg==null)
            {
                return "物品配置错误";
            }
            var needCount = nextCfg.costItemCount;
            // The bag must hold at least costItemCount of the cost item; an equal count passes.
            if (DB.BagDB.GetAmountByTID(nextCfg.costItemTid)<needCount)
            {
                return mtCfg.name+"不足";
            }
            return null;
            
        }

        
     
        
        public string GetPurifiError(int addLevel)
        {
            // Wash progress wraps every 11 steps into the rebirth tier: p % 11 is the step inside
            // a tier and p / 11 is the number of tiers to add. Example: washLv 9 and addLevel 3
            // give p 12, which is step 1 of rebirthLv + 1.
            var p = netData.washLv+addLevel;
            var lv = p % 11;
            var nextCfg = TableManagerExt.GetHeroPurifiAddData(netData.rebirthLv+(p/11),lv);
            if (nextCfg==null)
            {
                return "已满级";
            }

            // The target row can require a minimum hero level, and this is checked before the item
            // cost.
            if (netData.heroLv<nextCfg.hero_lv)
            {
                return string.Format("英雄升到{0}级才可继续提升",nextCfg.hero_lv);
            }
            var mtCfg = TableManager.GetItemData(nextCfg.costItemTid);
            if (mtCfg==null)
            {	
                return "物品配置错误";
            }
            var needCount = nextCfg.costItemCount;
            int haveCount = DB.BagDB.GetAmountByTID(nextCfg.costItemTid);
            // Logs the needed and owned counts before the comparison.
            GameLog.LiInfo($"需要{mtCfg.name}{needCount}个, 拥有{haveCount}个, 判断haveCount < needCount: {haveCount < needCount}");
            if (haveCount<needCount)
            {
                return mtCfg.name+"不足";
            }
            return null;
        }

        /// <summary>
        /// Zeroes the awaken, level, talent, wash and rebirth values on netData in place. readonly
        /// only fixes the reference, so any other holder of this object sees the reset. bagData and
        /// cfgData are left unchanged.
        /// </summary>
        public void ResetHero()
        {
            netData.awakenLv = 0;
            netData.heroLv = 0;
            netData.talent = 0;
            netData.washLv = 0;
            netData.rebirthLv = 0;
        }

        public string GetAwakenError(int addLevel)
        {
            // The row is looked up by hero type and target awaken level, and a missing row is
            // treated as max awaken.
            var nextCfg = TableManagerExt.GetHeroQualityAddData(netData.heroId,netData.awakenLv+addLevel);
            if (nextCfg==null)
            {
                return "已满级";
            }

            if (netData.heroLv<nextCfg.hero_lv)
            {
                return string.Format("英雄升到{0}级才可继续提升",nextCfg.hero_lv);
            }
            var mtCfg = TableManager.GetItemData(nextCfg.costItemTid);
            if (mtCfg==null)
            {	
                return "物品配置错误";
            }
            var needCount = nextCfg.costItemCount;
            if (DB.BagDB.GetAmountByTID(nextCfg.costItemTid)<needCount)
            {
                return mtCfg.name+"不足";
            }

            // The cost hero row is used only for its name in the message; the count compared
            // against costHeroCount comes from the same-kind heroes that DB.HeroDB finds for this
            // hero.
            var needHeroCount = nextCfg.costHeroCount;
            HeroBean heroBean = TableManager.GetHeroData(nextCfg.costHeroTid);
            if (heroBean==null)
            {	
                return "英雄配置错误";
            }
            if (DB.HeroDB.GetTheKindOfHero(this).Count < needHeroCount)
            {
                return "同卡英雄"+"\""+ heroBean.name +"\""+"不足";
            }
            return null;
            
        }
    }
}
