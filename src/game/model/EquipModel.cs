/*
 * Wraps one server equipment record together with its table rows, and derives its attributes,
 * combat power, upgrade costs and error messages from them. Position 7 is handled as a wing
 * throughout. A wing reads a WingsBean keyed by its equipment level and uses plain attribute-id
 * keys. Other gear uses "id,type" keys built by SetNormalDicKey. Enchant, Intensify and
 * ReplaceWashAttr write into severData and then call CalculateFightPower, which goes through
 * GetNormalFightNum: it merges the fixed attributes with the add list and weights them by the
 * coefficient row for the equipment's stage. SetNewInfo must run first, because every other member
 * reads the configs it loads.
 */
using System.Collections.Generic;
using game.proto;
using game.tab;
using Script.game.constant;
using System.Linq;
using UnityEngine;

namespace game.model
{
    public class EquipModel
    {

        #region 变量定义

        /// <summary>
        /// Loaded by SetNewInfo from equipId; almost every method reads pos and the coefficient
        /// lists from it.
        /// </summary>
        public EquipBean equipConfig;//装备静态数据
        /// <summary>
        /// Set only when pos is 7 and otherwise left null, yet the wing methods below dereference
        /// it without a check.
        /// </summary>
        public WingsBean wingConfig;//翅膀静态数据
        /// <summary>
        /// The mutators write directly into this object's fields and lists, and the derived
        /// attribute dictionaries are rebuilt from it on every call.
        /// </summary>
        public EquipBagStruct severData;//服务器数据
        public ItemBean itemConfig;//道具表数据


        //批洗练战力
        public int fightPower1;
        /// <summary>
        /// fightPower2 takes randomList as its attribute source instead of the fixed attributes. On
        /// gear that is neither a wing nor authenticated, neither field is updated, so both keep
        /// their earlier values (0 after construction).
        /// </summary>
        public int fightPower2;

        #endregion



        #region 定义方法

        /// <summary>
        /// 通用装备构造
        /// </summary>
        public EquipModel(EquipBagStruct Data)
        {

            // Construction and later refreshes share this single path, so both load the tables and
            // compute power the same way.
            SetNewInfo(Data);
        }


        /// <summary>
        /// 设置新的信息
        /// </summary>
        public void SetNewInfo(EquipBagStruct Data)
        {
            // Looked up by equipId; GetEquipName and GetNormalAdvanceError read the item name and
            // id from here.
            itemConfig = TableManager.getData<ItemBean>("Item", Data.equipId);
            severData = Data;

            // The equipment row must be loaded before the pos check below and before
            // CalculateFightPower, which both read it.
            equipConfig = TableManager.GetEquipData(Data.equipId);
            if (equipConfig.pos == 7)
            {
                // For wings, the equipment level doubles as the wings table id; GetNextTalentCfg
                // and isTalentMax step from this row to id + 1.
                wingConfig = TableManager.GetWingsData(severData.equipLv);
            }
            // Must run last, because it reads equipConfig, wingConfig and severData as set above.
            CalculateFightPower();

        }

        /// <summary>
        /// 计算戰力
        /// </summary>
        public void CalculateFightPower()
        {
            // Wings skip the authentication check and only set fightPower1, from their fixed
            // attributes merged by id.
            if (equipConfig.pos == 7)//翅膀
            {
                fightPower1 = (int)GetNormalFightNum(null);
            }
            else
            {
                // Unauthenticated non-wing gear keeps its previous power values untouched.
                if (severData.authenticate == 1)//已鉴定的
                {
                    fightPower1 = (int)GetNormalFightNum(null);
                    // Passing randomList routes it through SetNormalAttrToDic, so the power
                    // reflects the base attributes before any intensify or star coefficient is
                    // applied.
                    fightPower2 = (int)GetNormalFightNum(severData.randomList);
                }
            }

        }

        /// <summary>
        /// 计算下阶翅膀能达到的战力
        /// </summary>
        /// <returns></returns>
        public double NextWingQualityPower()
        {
            // Guards against non-wing gear, whose wingConfig is null and would fail inside
            // GetTalentAttrs.
            if (equipConfig.pos != 7)
            {
                Debug.LogError("错误装备，该装备不是翅膀");
                return 0;
            }
            // At the maximum talent this is the current fixed list, so the result equals the
            // current power rather than a higher one.
            var list = GetTalentAttrs();
            return GetNormalFightNum(list);
        }


        /// <summary>
        /// 洗练数据更改
        /// </summary>
        /// <param name="list"></param>
        public void Wash(List<EquipAttributeStruct> list)
        {
            // Only stores the candidate attributes. Power is not recalculated here; preview it
            // with GetNormalWashFightNum(washList).
            severData.washList = list;
        }

        /// <summary>
        /// 覆盖数据现有列表
        /// </summary>
        /// <param name="list"></param>
        public void ReplaceWashAttr(List<EquipAttributeStruct> list)
        {
            // Accepting a wash makes the candidates the live add list. It then empties washList
            // and recalculates, so the stored power already includes them.
            severData.addList = list;
            severData.washList.Clear();
            CalculateFightPower();
        }

        /// <summary>
        /// 装备附魔修改数据
        /// </summary>
        /// <param name="star"></param>
        /// <param name="fixedList"></param>
        public void Enchant(int star, List<EquipAttributeStruct> fixedList, int startProgress)
        {
            // The server sends the new star, fixed attributes and star progress together; they
            // replace the old values before power is recomputed.
            severData.equipStar = star;
            severData.fixedList = fixedList;
            severData.startProgress = startProgress;
            CalculateFightPower();
        }

        /// <summary>
        /// 强化装备
        /// </summary>
        /// <param name="equipLv"></param>
        /// <param name="fixedList"></param>
        public void Intensify(int equipLv,List<EquipAttributeStruct> fixedList)
        {
            // The fixed list comes from the server already scaled for the new level, so power is
            // simply recomputed from it.
            severData.equipLv = equipLv;
            severData.fixedList = fixedList;
            CalculateFightPower();
        }

        #region 翅膀 tvt4.0新增


        /// <summary>
        /// Next 天赋加成 只有在莫有达到最大天赋的前提下调用
        /// </summary>
        /// <returns></returns>
        public List<EquipAttributeStruct> GetTalentAttrs()
        {
            // At the last talent there is no next row, so the current fixed attributes are
            // returned instead.
            if (isTalentMax())
            {
                return GetTotalWingFixedAttrs();
            }
            List<EquipAttributeStruct> list = new List<EquipAttributeStruct>();
            // The next row is id + 1 in the wings table; isTalentMax above guarantees it exists.
            WingsBean nextWingCfg = GetNextTalentCfg();
            for (int i = 0;  i < nextWingCfg.basics_att.Count; i++)
            {
                WingsBasics_attBean cfg = nextWingCfg.basics_att[i];
                // Only attributeId and attributeValue are filled and attributeType keeps its
                // default. That is harmless here, because wing dictionaries key by id alone.
                EquipAttributeStruct data = new EquipAttributeStruct()
                {
                    attributeId = cfg.attribute,
                    attributeValue = cfg.num
                };
                list.Add(data);
            }
            return list;
        }

        /// <summary>
        /// 获取下一级天赋配置
        /// </summary>
        /// <returns></returns>
        public WingsBean GetNextTalentCfg()
        {
            if (isTalentMax())
            {
                return wingConfig;
            }
            // Wing rows are chained by consecutive ids, so the next talent is simply the row at id
            // + 1.
            return TableManager.GetWingsData(wingConfig.id + 1);
        }

        /// <summary>
        /// 是否满级天赋
        /// </summary>
        /// <returns></returns>
        public bool isTalentMax()
        {
            // The wing is at its maximum talent when the table has no row at id + 1.
            return TableManager.GetWingsData(wingConfig.id + 1) == null;
        }

        
        /// <summary>
        /// 0级固定属性
        /// </summary>
        /// <returns></returns>
        public List<EquipAttributeStruct> GetTotalWingFixedAttrs()
        {
            // Returns severData's own list rather than a copy, so changes made by a caller alter
            // the stored data.
            return severData.fixedList;
        }

        /// <summary>
        /// Key为字符型 请不要统一归一 7.24 翅膀城市特殊处理
        /// </summary>
        /// <param name="isNext">是获取下一级的属性，而不是当前</param>
        /// <returns></returns>
        public Dictionary<string, double> GetTotalWingFixedAttrsDic(bool isNext)
        {
            // Keys are the plain attribute id as a string. Dictionary.Add throws if the list holds
            // the same id twice.
            Dictionary<string, double> dic = new Dictionary<string, double>();
            if (!isNext)
            {
                List<EquipAttributeStruct> list = GetTotalWingFixedAttrs();
                for (int i = 0; i < list.Count; i++)
                {
                    EquipAttributeStruct attrData = list[i];
                    dic.Add(attrData.attributeId.ToString(), attrData.attributeValue);
                }
            }
            else
            {
                // Next-talent attributes come from GetTalentAttrs, which falls back to the current
                // fixed list at the maximum talent.
                foreach (EquipAttributeStruct attrData in GetTalentAttrs().ToArray())
                {
                    dic.Add(attrData.attributeId.ToString(), attrData.attributeValue);
                }
            }
            return dic;
        }

        #endregion



        #region Intensify Advance 装备 强化 进阶相关


        #region 装备强化

        /// <summary>
        /// 0级状态裸的固定属性属性值
        /// </summary>
        /// <param name="isNext">是否计算下级属性</param>
        /// <param name="lv">下一级等级</param>
        public Dictionary<string, double> GetTotalNormalFixedAttrs(bool isNext, int lv = 0)
        {
            Dictionary<string, double> dic = new Dictionary<string, double>();
            // GetAttrByStarLv returns to this method with isNext false when lv is 0 or out of
            // range, so the two methods cannot recurse endlessly.
            if (isNext)//对于背包装备等其它情况 根据GetAttrByStarLv的引用 
            {
                return GetAttrByStarLv(lv);
            }
            else//直接用固定值 直接用的 强化完成之后，转到 强化装备的时候，lv=equiplv 
            {
                // Keys are "id,type", so the same attribute id may appear once per type without
                // clashing.
                for (int i = 0; i < severData.fixedList.Count; i++)
                {
                    EquipAttributeStruct attrData = severData.fixedList[i];
                    dic.Add(SetNormalDicKey(attrData.attributeId, attrData.attributeType), attrData.attributeValue);
                }
            }
            return dic;
        }


        /// <summary>
        /// 通过提升信息  得出下一级属性 用于强化装备
        /// </summary>
        /// <param name="starLv"></param>
        /// <returns></returns>
        public Dictionary<string, double> GetAttrByStarLv(int starLv = 0)
        {
            // Star level 0 means no star bonus to compute, so the stored fixed attributes are used
            // as they are.
            if (starLv == 0)
            {
                return GetTotalNormalFixedAttrs(false, 0);
            }

            EquipBean _cfg = equipConfig;//获取基础配置

            GameLog.WenDebug("星级长度：" + _cfg.QualityUp_coe.Count);

            // A star level past the table length also falls back to the stored fixed attributes.
            if (starLv > _cfg.QualityUp_coe.Count)
            {
                return GetTotalNormalFixedAttrs(false, 0);
            }

            //计算系数
            double coe = GetCoe(false, starLv);
            // Combines the star coefficient for starLv with the intensify coefficient of the
            // current level, both applied to randomList inside GetNormalAttrDicByCoe.
            return GetNormalAttrDicByCoe(false, coe, starLv);
        }


        /// <summary>
        /// 获取基础属性字典
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, double> GetTotalNormalRandomAttrs()
        {
            // These are the base attributes that every coefficient calculation scales; they use
            // the same "id,type" keys as the fixed attributes.
            Dictionary<string, double> dic = new Dictionary<string, double>();
            for (int i = 0; i < severData.randomList.Count; i++)
            {
                EquipAttributeStruct attrData = severData.randomList[i];
                dic.Add(SetNormalDicKey(attrData.attributeId, attrData.attributeType), attrData.attributeValue);
            }
            GameLog.WenDebug("========================");
            return dic;
        }
        #endregion


        #region 附魔
        /// <summary>
        /// 所有加成属性
        /// </summary>
        /// <returns></returns>
        public List<EquipAttributeStruct> GetNormalAddAttrs(List<EquipAttributeStruct> newList = null)
        {
            // Builds a new list, so callers can add to or remove from the result without changing
            // severData.addList.
            List<EquipAttributeStruct> list = new List<EquipAttributeStruct>();
            if (newList != null)
            {
                for (int i = 0; i < newList.Count; i++)
                {
                    EquipAttributeStruct attrData = newList[i];
                    list.Add(attrData);
                }
            }
            else
            {
                for (int i = 0; i < severData.addList.Count; i++)
                {
                    EquipAttributeStruct attrData = severData.addList[i];
                    list.Add(attrData);
                }
            }
            return list;
        }

        /// <summary>
        /// 检查是否达到鉴定满值
        /// </summary>
        /// <returns></returns>
        public bool IsNormalMaxAttrValue(int attrTID, double value)
        {
            // Only rows whose attribute matches attrTID are checked. The first one with value >=
            // attr_max returns true; when no row matches, the result is false.
            for (int i = 0; i < equipConfig.good_attribute_type.Count; i++)
            {
                EquipGood_attribute_typeBean tableData = equipConfig.good_attribute_type[i];
                if (attrTID == tableData.attribute)
                {
                    if (value >= tableData.attr_max)
                    {
                        GameLog.LiInfo(string.Format("{0}: {1}, {2}", TableManager.GetAttrData(attrTID).name, value, tableData.attr_max));
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion





        /// <summary>
        /// 重置装备数据
        /// </summary>
        public void ResetNormalSeverData()
        {
            // Zeroes level, star and both progress counters. The base attributes then become the
            // fixed attributes; addList and washList are left as they were.
            severData.equipLv = 0;
            severData.equipStar = 0;
            severData.equipStarLv = 0;
            severData.startProgress = 0;
            severData.progress = 0;
            // Assigns the same list instance, so from now on fixedList and randomList refer to one
            // list.
            severData.fixedList = severData.randomList;
        }

        /// <summary>
        /// 检查装备是否强化满级
        /// </summary>
        /// <returns></returns>
        public bool IsNormalMaxLevel()
        {
            // Each IntensifyUp_coe entry is one level; for example, with 10 entries the gear is at
            // its maximum level once equipLv reaches 10.
            int count = equipConfig.IntensifyUp_coe.Count;
            return severData.equipLv >= count;
        }

        /// <summary>
        /// 检查装备是否附魔满级
        /// </summary>
        /// <returns></returns>
        public bool IsNormalMaxAdvance()
        {
            // The same rule on the star axis, using the length of QualityUp_coe.
            int count = equipConfig.QualityUp_coe.Count;
            return severData.equipStar >= count;
        }

        /// <summary>
        /// 获取当前星级对应的配置表
        /// </summary>
        /// <returns></returns>
        public EquipQualityUpBean GetEquipQualityUpBeanByLv(int lv = 0)
        {
            // Star 0 has no quality-up row, so null is returned for it.
            if (lv == 0)
            {
                return null;
            }
            EquipQualityUpBean data = TableManager.GetEquipQualityUpData(lv);
            return data;
        }

        /// <summary>
        /// 获取当前星经验
        /// </summary>
        /// <returns></returns>
        public int GetCurrentStarExp()
        {
            // At star 0 the total experience is just the progress; above 0 it is the accumulated
            // expacc of the current star's row plus the progress. For example, expacc 300 and
            // progress 40 give 340.
            if (severData.equipStar == 0)
            {
                return severData.startProgress;
            }
            else
            {
                EquipQualityUpBean attrData = GetEquipQualityUpBeanByLv(severData.equipStar);
                return attrData.expacc + severData.startProgress;
            }
        }

        /// <summary>
        /// 将attr转换成字典形式
        /// </summary>
        /// <param name="fixList"></param>
        /// <returns></returns>
        public Dictionary<string, double> SetNormalAttrToDic(List<EquipAttributeStruct> fixList)
        {
            Dictionary<string, double> attrDic = new Dictionary<string, double>();
            for (int i = 0; i < fixList.Count; i++)
            {
                EquipAttributeStruct attr = fixList[i];
                // Wings use bare id keys and other gear uses "id,type", matching the dictionaries
                // built elsewhere for each kind.
                if (GetPos() != 7)//翅膀以外的
                {
                    attrDic.Add(SetNormalDicKey(attr.attributeId, attr.attributeType), attr.attributeValue);
                }
                else
                {
                    attrDic.Add(attr.attributeId.ToString(), attr.attributeValue);
                }

            }
            return attrDic;
        }

        /// <summary>
        /// 战力计算
        /// </summary>
        public double GetNormalFightNum(List<EquipAttributeStruct> newAttrLsit = null, List<EquipAttributeStruct> newAddList = null)
        {


            // Every row is scanned and the last one whose stage equals the equipment's stage wins.
            // When none matches, the freshly constructed bean is used.
            Dictionary<int, CombatvalueEquipBean> dic = TableManager.GetTable<CombatvalueEquipBean>("CombatvalueEquip");
            CombatvalueEquipBean tableCoe = new CombatvalueEquipBean();
            foreach (var item in dic.ToArray())
            {
                if (item.Value.stage == equipConfig.stage)
                {
                    tableCoe = item.Value;
                }
            }

            Dictionary<string, double> attrDic;
            // Without an explicit list, the stored fixed attributes are used, built in the key
            // format that suits the equipment kind.
            if (newAttrLsit == null)
            {
                if (GetPos() != 7)
                {
                    attrDic = GetTotalNormalFixedAttrs(false);
                }
                else
                {
                    attrDic = GetTotalWingFixedAttrsDic(false);
                }

            }
            else
            {
                attrDic = SetNormalAttrToDic(newAttrLsit);
            }
            // A null add list means the current addList. GetNormalWashFightNum passes candidate
            // wash attributes here instead.
            if (newAddList == null)
            {
                newAddList = GetNormalAddAttrs();
            }

            //临时字典 用于保存所有的attr合并
            Dictionary<int, double> tempDic = SetAllNormalAttr(attrDic, newAddList);

            double num = 0;
            // Each merged id is tested against every known constant, and an id matching none of
            // them contributes nothing. For example, attack 100 with atk_phy_coe 2 plus health
            // 1000 with life_coe 0.5 gives 700.
            foreach (var item in tempDic.ToArray())
            {
                int attrId = item.Key;
                var value = item.Value;
                if (attrId == EquipConst.Blood_Id)//生命
                {
                    num += value * tableCoe.life_coe;
                }
                if (attrId == EquipConst.Atk_Id)//攻击
                {
                    num += value * tableCoe.atk_phy_coe;
                }
                if (attrId == EquipConst.Dc_Id)//防御
                {
                    num += value * tableCoe.def_phy_coe;
                }
                if (attrId == EquipConst.MAtk_Id)//魔攻
                {
                    num += value * tableCoe.atk_mag_coe;
                }
                if (attrId == EquipConst.Mdc_Id)//魔防
                {
                    num += value * tableCoe.def_mag_coe;
                }
                if (attrId == EquipConst.speed_Id)//速度
                {
                    num += value * tableCoe.speed_coe;
                }
                if (attrId == EquipConst.Blood_Bonus_Id)//生命加成
                {
                    num += value * tableCoe.hp_ex_core;
                }
                if (attrId == EquipConst.Atk_Bonus_Id)//物攻加成
                {
                    num += value * tableCoe.atk_phy_ex_core;
                }
                if (attrId == EquipConst.MAtk_Bonus_Id)//魔攻加成
                {
                    num += value * tableCoe.atk_mag_ex_core;
                }
                if (attrId == EquipConst.Dc_Bonus_Id)//物防加成
                {
                    num += value * tableCoe.def_phy_ex_core;
                }
                if (attrId == EquipConst.Mdc_Bonus_Id)//魔防加成
                {
                    num += value * tableCoe.def_mag_ex_core;
                }
                if (attrId == EquipConst.Critical_Id)//暴击
                {
                    num += value * tableCoe.crit_coe;
                }
                if (attrId == EquipConst.Resist_Critical_Id)//抗暴
                {
                    num += value * tableCoe.crit_res_coe;
                }
                if (attrId == EquipConst.Critical_Multiple)//暴击倍数
                {
                    num += value * tableCoe.atk_mul_coe;
                }
                if (attrId == EquipConst.Counter_Id)//反击
                {
                    num += value * tableCoe.atk_back_coe;
                }
                if (attrId == EquipConst.Hit_Id)//命中
                {
                    num += value * tableCoe.hit_coe;
                }
                if (attrId == EquipConst.Dodge_Id)//闪避
                {
                    num += value * tableCoe.dodge_coe;
                }
                if (attrId == EquipConst.Suck_Blood_Id)//吸血
                {
                    num += value * tableCoe.suck_core;
                }
                if (attrId == EquipConst.Harm_Minus)//伤害减免
                {
                    num += value * tableCoe.hurt_dec_core;
                }
                if (attrId == EquipConst.Anger_Reply)//怒气回复
                {
                    num += value * tableCoe.angry_rec_core;
                }
                if (attrId == EquipConst.Cure_Effect)//治疗效果
                {
                    num += value * tableCoe.hp_rec_core;
                }
                if (attrId == EquipConst.Neglect_Adc)//忽视物防
                {
                    num += value * tableCoe.ign_phydef_core;
                }
                if (attrId == EquipConst.Neglect_Mdc)//忽视魔防
                {
                    num += value * tableCoe.ign_magdef_core;
                }
                if (attrId == EquipConst.Harm_Rebound)//伤害反射
                {
                    num += value * tableCoe.hurt_back_core;
                }
            }
            // Math.Round(double) rounds midpoints to the even neighbour, so 2.5 becomes 2 and 3.5
            // becomes 4.
            return System.Math.Round(num);




        }

        /// <summary>
        /// 能提升等级的数量
        /// </summary>
        /// <returns></returns>
        public int CanLvUpCount(int limitLv = -1)
        {
            //获取下一级的强化数据
            EquipIntensifyBean _table = TableManager.GetEquipIntensifyData(severData.equipLv + 1);

            //自己的玩家等级//背包拥有的消耗物品的数量
            int myLv = DB.MainDB.playerInfoStruct.roleLv;
            // Only the bag count of the next level's item_1 is read, and the loop then subtracts
            // each later level's num_1 from this one count.
            int tempCost = DB.BagDB.GetAmountByTID(_table.item_1);

            //当前装备的强化等级
            int _curLv = severData.equipLv;
            Dictionary<int, EquipIntensifyBean> dic = TableManager.GetTable<EquipIntensifyBean>("EquipIntensify");
            List<EquipIntensifyBean> data = dic.Values.ToList();
            // The cap is the level of the row whose equip_level equals the role level exactly,
            // further capped by the IntensifyUp_coe length. If no row matches it stays -1, and the
            // loop then returns the current level.
            int _maxLv = -1;
            for (int i = 0; i < data.Count; i++)
            {
                EquipIntensifyBean item = data[i];
                if (item.equip_level == DB.MainDB.playerInfoStruct.roleLv)
                {
                    _maxLv = item.level;
                    if (_maxLv > equipConfig.IntensifyUp_coe.Count)
                    {
                        _maxLv = equipConfig.IntensifyUp_coe.Count;
                    }

                }
            }

            // The loop climbs while the materials last. Example: level 3, 50 materials, levels 4
            // to 6 costing 20 each. Level 4 leaves 30 and moves to 5, level 5 leaves 10 and moves
            // to 6, level 6 goes to -10 and steps back, so the result is 5.
            int _tempLv = _curLv + 1; //从当前等级的下一等级开始判断
            int count = 1;
            //判断是否有设置强化上限
            while (true)
            {
                //限制强化等级
                if (limitLv != -1)
                {
                    // limitLv counts levels gained. With limit 1, the second pass steps back, so
                    // the result is the current level + 1.
                    if (count > limitLv)
                    {
                        _tempLv--;//回退一级
                        break;
                    }
                }
                if (_tempLv > _maxLv)//大于强化等级上限
                {
                    _tempLv--;//回退一级
                    break;
                }

                EquipIntensifyBean _equipIntensifyBean = TableManager.GetEquipIntensifyData(_tempLv);
                if (_equipIntensifyBean == null)
                {
                    break;
                }

                // A level that needs a higher role level than the player has is not reachable, so
                // the search stops one below it.
                if (_equipIntensifyBean.equip_level > myLv)//大于角色等级上限
                {
                    _tempLv--;//回退一级
                    break;
                }

                int costNum = _equipIntensifyBean.num_1;

                tempCost -= costNum;

                if (tempCost > 0) //所带的材料还有剩
                {
                    _tempLv++;//则这个等级能强化

                }
                // Materials that run out exactly on this level mean the level is affordable, so
                // _tempLv is kept as it is.
                if (tempCost == 0)//找到刚刚好的等级区间
                {
                    break;
                }
                if (tempCost < 0)//找不到刚刚好的等级区间
                {

                    _tempLv--;//连到不能强化的上一级
                    break;
                }


                count++;
            }
            // No more than 10 levels are offered at once, whatever the materials allow.
            if (_tempLv - severData.equipLv > 10)
            {
                _tempLv = severData.equipLv + 10;
            }


            // The result is an absolute target level (5 in the example above), not the number of
            // levels gained.
            return _tempLv;
        }
        /// <summary>
        /// 获取提升到某等级需要动态消耗数量
        /// </summary>
        /// <returns></returns>
        public int GetLvUpCost(int equipLv)
        {
            int num = 0;
            // Sums num_1 over rows equipLv + 1 up to equipLv. For example, from level 2 to 5 it
            // adds rows 3, 4 and 5, and it stops early at the first missing row.
            for (int i = severData.equipLv; i < equipLv; i++)
            {
                EquipIntensifyBean attrData = TableManager.GetEquipIntensifyData(i + 1);
                if (attrData == null)
                {
                    break;
                }
                num += attrData.num_1;
            }
            return num;
        }


        /// <summary>
        /// 根据属性Id 取得字典中的对应属性
        /// </summary>
        /// <param name="attrId"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public double GetNormalAttrValueByDic(int attrId, Dictionary<string, double> dic)
        {
            double fixedValue = 0;
            // Entries are matched by the id part of the key only, so entries that differ only in
            // type are added together.
            foreach (var item in dic.ToArray())
            {
                int id = GetNormalDicKey(item.Key);
                if (id == attrId)
                {
                    fixedValue += item.Value;
                }
            }
            return fixedValue;
        }

        /// <summary>
        /// 洗练之后的战斗力 newList是洗炼的属性列表
        /// </summary>
        /// <returns></returns>
        public double GetNormalWashFightNum(List<EquipAttributeStruct> newAddList = null)
        {

            // Keeps the current fixed attributes and replaces only the add list; passing washList
            // previews the power after a wash.
            return GetNormalFightNum(null, newAddList);
        }

        /// <summary>
        /// 设置键 
        /// </summary>
        /// <returns></returns>
        public string SetNormalDicKey(int itemId, int type)
        {
            // For example, id 5 and type 2 give the key "5,2"; GetNormalDicKey reads the 5 back.
            return itemId + "," + type;
        }

        /// <summary>
        /// 获取键
        /// </summary>
        /// <returns></returns>
        public int GetNormalDicKey(string key)
        {
            // "id,type" keys yield the id before the comma; wing keys are a bare id. A non-numeric
            // key throws in either branch.
            if (key.IndexOf(",") != -1)
            {
                return int.Parse(key.Split(',')[0]);
            }
            else//主要处理  攻击魔攻 生命 防御 魔防
            {
                return System.Convert.ToInt32(key);
            }
        }

        /// <summary>
        /// 整合所有属性计算
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, double> SetAllNormalAttr(Dictionary<string, double> fixAttrDic, List<EquipAttributeStruct> addAttrList)
        {
            Dictionary<int, double> tempDic = new Dictionary<int, double>();

            // Fixed entries with the same id but different types collapse into one sum per id.
            foreach (var item in fixAttrDic.ToArray())
            {
                int attrId = GetNormalDicKey(item.Key);
                double value = item.Value;
                //检测是否有同类属性，有就合并
                if (tempDic.ContainsKey(attrId))
                {
                    tempDic[attrId] += value;
                }
                else
                {
                    tempDic.Add(attrId, value);
                }
            }
            // Wings ignore the add list entirely; their power comes from fixed attributes alone.
            if (GetPos() == 7)
                return tempDic;

            // Added attributes are merged by id only; their attributeType plays no part here.
            for (int i = 0; i < addAttrList.Count; i++)
            {
                EquipAttributeStruct attr = addAttrList[i];
                int attrId = attr.attributeId;
                double value = attr.attributeValue;

                if (tempDic.ContainsKey(attrId))
                {
                    tempDic[attrId] += value;
                }
                else
                {
                    tempDic.Add(attrId, value);
                }

            }

            return tempDic;
        }




        #endregion

        #region 获取错误

        public string GetWingUpError()
        {
            // Checks in order: maximum talent first, then breakthrough once progress reaches
            // cultivate_ceiling, otherwise cultivation. A null result means no error.
            if (isTalentMax())//满级
            {
                return "已满级";
            }

            if (severData.progress >= wingConfig.cultivate_ceiling)
            {
                return GetWingBreakthroughError();
            }
            else
            {
                return GetWingCultureError();
            }
        }

        /// <summary>
        /// 得到培养翅膀的报错
        /// </summary>
        /// <returns></returns>
        public string GetWingCultureError()
        {

            if (GetPos() == 7)
            {
                // Cultivation needs at least one feather item in the bag while progress is still
                // below the ceiling.
                if (wingConfig.cultivate_ceiling > severData.progress && game.DB.BagDB.GetAllFeatherList().Count <= 0)
                {
                    return "培养所需要的材料";
                }
            }
            return null;
        }

        /// <summary>
        /// 得到突破翅膀的报错
        /// </summary>
        /// <returns></returns>
        public string GetWingBreakthroughError()
        {

            if (GetPos() == 7)
            {
                // Breakthrough consumes unworn wings; the count needed comes from the first
                // consumption entry of the current wing row.
                if (wingConfig.cultivate_ceiling <= severData.progress &&
                    game.DB.EquipDB.GetNoWearWingList(SortConst.EquipModelSort2).Count < wingConfig.consumption[0].num)
                    return "突破所需要的材料不足。";

            }
            return null;
        }



        /// <summary>
        /// 获得装备强化报错信息
        /// </summary>
        /// <param name="addLevel"></param>
        /// <returns></returns>
        public string GetNormalIntensifyError(int addLevel, bool haveTips = false)
        {
            // Non-wing gear is checked in order: level cap, role level, then material count. null
            // means the upgrade may proceed, and wings get an empty string.
            if (GetPos() != 7)
            {
                if (severData.equipLv >= equipConfig.IntensifyUp_coe.Count)
                {
                    return "已到达装备强化上限。";
                }
                // The row for the target level decides the role level required, so the whole jump
                // is blocked if the player is too low for it.
                EquipIntensifyBean attrData = TableManager.GetEquipIntensifyData(severData.equipLv + addLevel);
                if (DB.MainDB.playerInfoStruct.roleLv < attrData.equip_level)
                {
                    return "装备已达当前锻造上限，请提升主角等级。";
                }

                int Lv = severData.equipLv;
                // The target is clamped to the level cap; for example, level 8 with a cap of 10
                // and addLevel 5 gives 10.
                int toLv = (Lv + addLevel) < equipConfig.IntensifyUp_coe.Count ? Lv + addLevel : equipConfig.IntensifyUp_coe.Count;

                //需要的强化道具数量
                EquipIntensifyBean eqLvCfg = TableManager.GetEquipIntensifyData(addLevel + severData.equipLv);
                // The material counted is the target row's item_1, compared against the cost
                // summed over every level crossed.
                int curGoodNum = DB.BagDB.GetAmountByTID(eqLvCfg.item_1);

                if (GetNormalIntensifyCost(toLv - Lv) > curGoodNum)
                {
                    ItemBean cfg = TableManager.GetItemData(eqLvCfg.item_1);
                    if (haveTips)
                    {
                        // Only when asked does it also open the hint view for the missing item;
                        // the message is returned either way.
                        HintPreView.GetInstance().Show(eqLvCfg.item_1);
                    }
                    return cfg.name + "不足。";
                }
            }
            else
            {
                return ""; //翅膀 返回空值
            }
            return null;
        }
        /// <summary>
        /// 获取强化消耗的装备数量
        /// </summary>
        /// <param name="addLv"></param>
        /// <returns></returns>
        public int GetNormalIntensifyCost(int addLv)
        {
            // Mirrors the clamp in GetNormalIntensifyCost's caller. For example, level 8, cap 10
            // and addLv 5 sum rows 9 and 10 only.
            if (addLv == 0)
                return 0;
            int Lv = severData.equipLv;
            int toLv = (Lv + addLv) < equipConfig.IntensifyUp_coe.Count ? Lv + addLv : equipConfig.IntensifyUp_coe.Count;
            int totalNum = 0;
            for (int i = severData.equipLv; i < toLv; i++)
            {
                EquipIntensifyBean attrData = TableManager.GetEquipIntensifyData(i + 1);
                // A missing row ends the sum early and returns what has been summed so far.
                if (attrData == null)
                {
                    return totalNum;
                }
                totalNum += attrData.num_1;
            }
            return totalNum;
        }


        /// <summary>
        /// 获取装备附魔的报错信息
        /// </summary>
        /// <returns></returns>
        public string GetNormalAdvanceError()
        {
            if (GetPos() != 7)
            {
                // Equipment already at the highest star needs no material check.
                if (IsNormalMaxAdvance())
                {
                    return "已满级";
                }
                List<HeroEquipDetailsView.EquipAndPropItem> items = new List<HeroEquipDetailsView.EquipAndPropItem>();
                // Three fixed bag items and the spare equipment returned for this record's id are
                // collected. Having any one of them with an amount above zero is enough to pass.
                items.Add(new HeroEquipDetailsView.EquipAndPropItem() { tid = 2002, quality = TableManager.GetItemData(2002).quality, amount = DB.BagDB.GetAmountByTID(2002) });
                items.Add(new HeroEquipDetailsView.EquipAndPropItem() { tid = 2004, quality = TableManager.GetItemData(2004).quality, amount = DB.BagDB.GetAmountByTID(2004) });
                items.Add(new HeroEquipDetailsView.EquipAndPropItem() { tid = 2005, quality = TableManager.GetItemData(2005).quality, amount = DB.BagDB.GetAmountByTID(2005) });
                List<EquipModel> equipModels = DB.EquipDB.GetAdvancNeedEquip(severData.id);
                for (int i = 0; i < equipModels.Count; i++)
                {
                    EquipModel item = equipModels[i];
                    items.Add(new HeroEquipDetailsView.EquipAndPropItem() { tid = item.itemConfig.id, quality = item.severData.quality, amount = 1, uid = item.severData.id });
                }
                bool isHave = false;
                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i].amount > 0)
                    {
                        isHave = true;
                    }
                }
                if (!isHave)
                {
                    return "无材料可以附魔";
                }

            }
            else
            {
                return  ""; //翅膀不做处理 
            }
            return null;
        }



        /// <summary>
        /// 获取洗练道具的报错信息
        /// </summary>
        /// <returns></returns>
        public string GetNormalWashError(int lockCount)
        {
            if (GetPos() != 7)//翅膀以外的
            {
                EquipBaptizeBean _equipBaptizeBean;

                Dictionary<int, EquipBaptizeBean> dic = TableManager.GetTable<EquipBaptizeBean>("EquipBaptize");
                _equipBaptizeBean = new EquipBaptizeBean();
                // The last row whose lockCount matches is used; if none matches, the freshly
                // constructed bean is checked instead.
                foreach (var item in dic.Values.ToArray())
                {
                    if (lockCount == item.lockCount)
                    {
                        _equipBaptizeBean = item;
                    }
                }

                // null means enough wash items; wings always get an empty string from the other
                // branch.
                if (DB.BagDB.GetAmountByTID(_equipBaptizeBean.costItemTID) < _equipBaptizeBean.costItemCount)
                {
                    return "洗练道具不足";
                }
            }
            else
            {
                return "";
            }
            return null;

        }

        /// <summary>
        /// 获取提升后的基础属性
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, double> GetNormalNextIntensify()
        {
            GameLog.WenDebug("强化长度：" + (equipConfig.IntensifyUp_coe.Count));

            EquipBean _cfg = equipConfig;//获取基础配置

            //代表强化级数，当前是否超过配置表的强化级数
            if (severData.equipLv >= _cfg.IntensifyUp_coe.Count)
            {
                return GetTotalNormalFixedAttrs(false, 0);
            }

            //计算系数
            double coe = GetCoe(true, severData.equipStar, true);

            return GetNormalAttrDicByCoe(true, coe, severData.equipStar);
        }



        /// <summary>
        /// 获取系数
        /// </summary>
        /// <param name="isLv">是否强化装备属性</param>
        /// <param name="starLv">检测星级</param>
        /// <returns></returns>
        public double GetCoe(bool isLv, int starLv = 0, bool isNext = false)
        {

            double curCoe = 0;
            EquipBean _cfg = equipConfig;//获取基础配置

            if (isLv)//装备直接读取固定的 强化值
            {
                // Entry k-1 belongs to level k, so index equipLv is the next level's entry.
                // Callers must check the cap first, as GetNormalNextIntensify does.
                if (isNext) return _cfg.IntensifyUp_coe[severData.equipLv];
                // Level 0 has coefficient 0, and level k reads index k-1.
                curCoe = severData.equipLv == 0 ? 0 : _cfg.IntensifyUp_coe[severData.equipLv - 1];
            }
            else
            {
                // A star level above the table length is clamped to the last entry.
                if (starLv > _cfg.QualityUp_coe.Count)
                {
                    //越界
                    return _cfg.QualityUp_coe[_cfg.QualityUp_coe.Count - 1];
                }
                else
                {
                    GameLog.WenDebug("starLv-1:" + (starLv - 1));
                    // As on the level axis, star 0 is 0 and star k reads index k-1.
                    curCoe = starLv == 0 ? 0 : _cfg.QualityUp_coe[starLv - 1];
                    GameLog.WenDebug("coe:" + curCoe);
                }
            }
            return curCoe;
        }


        //获取强化的属性
        public Dictionary<string, double> GetNormalAttrDicByCoe(bool isLv, double coe, int starLv = 0)
        {
            //获取被加了的那个系数
            double otherCoe = GetCoe(!isLv, starLv);
            GameLog.WenDebug("其他的系数：" + otherCoe); //当星级为0， 强化等级为1 的时候
            Dictionary<string, double> dic = new Dictionary<string, double>();
            for (int i = 0; i < severData.randomList.Count; i++)
            {
                EquipAttributeStruct data = severData.randomList[i];
                double _value = data.attributeValue;
                // value = base × (1 + coe + otherCoe), floored. For example, base 37 with coe 0.25
                // and otherCoe 0.5 gives 9.25 + 18.5 + 37 = 64.75, which floors to 64.
                double value = _value * coe + otherCoe * _value + data.attributeValue;
                GameLog.WenDebug("值：" + value);
                dic.Add(SetNormalDicKey(data.attributeId, data.attributeType), System.Math.Floor(value));
            }
            return dic;
        }

        #endregion



        /// <summary>
        /// 获得装备位置
        /// </summary>
        public int GetPos()
        {
            // Position 7 is the value every wing branch in this class tests against.
            return equipConfig.pos;
        }

        /// <summary>
        /// 得到装备类型名称
        /// </summary>
        public string posName
        {
            get
            {
                // Positions 1 to 6 have their own names, and every other value, including 7, gets
                // the wing name.
                if (equipConfig.pos == 1)
                    return "武器";
                else if (equipConfig.pos == 2)
                    return "胸铠";
                else if (equipConfig.pos == 3)
                    return "腿甲";
                else if (equipConfig.pos == 4)
                    return "战靴";
                else if (equipConfig.pos == 5)
                    return "指环";
                else if (equipConfig.pos == 6)
                    return "吊坠";
                else
                    return "翅膀";
            }

        }

        /// <summary>
        /// 获取品质
        /// </summary>
        public int GetQuality()
        {
            // A wing's quality comes from its wing row, other gear from the server record.
            if (GetPos() == 7)
                return wingConfig.quality;
            else
                return severData.quality;
        }

        /// <summary>
        /// 获取名字
        /// </summary>
        public string GetEquipName()
        {
            // The name comes from the item table row loaded in SetNewInfo.
            return itemConfig.name;
        }

        #endregion


    }
}
