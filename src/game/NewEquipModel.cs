/*
 * Describes one piece of equipment, built either from table data alone through SetEquipLocalData
 * or from a server record through SetNetData. SetNetData first runs the local setup, then
 * overwrites fields with the record. The order matters: the wearer is resolved before
 * optionalState is derived, and mainAttr must be set before SetCurrentAttr scales it by the
 * strengthening level. Attributes are copied into new AttrModel objects, and the sub-attribute
 * list is cleared and refilled on each non-null update.
 */
using game.proto;
using game.tab;
using System.Collections.Generic;
using System.Linq;

namespace game
{
    public class NewEquipModel : NewItemModel
    {
        /// <summary>
        /// 装备的部位tid
        /// </summary>
        public int partTid;

        /// <summary>
        /// 套装tid
        /// </summary>
        public int suitTid;

        /// <summary>
        /// 套装名称
        /// </summary>
        public string suitName;

        /// <summary>
        /// 装备id
        /// </summary>
        public int tid;

        /// <summary>
        /// 战力
        /// </summary>
        public int fightPower;

        /// <summary>
        /// 装备的升级经验
        /// </summary>
        public int intensifyExp;

        /// <summary>
        /// 装备主角等级限制
        /// </summary>
        public int lv;

        /// <summary>
        /// 装备强化等级
        /// </summary>
        public int intensifyLevel;

        /// <summary>
        /// 装备是否锁定
        /// </summary>
        public int haveLock;

        /// <summary>
        /// 装备是否装备
        /// </summary>
        public int haveWear;

        /// <summary>
        /// 装备阶段
        /// </summary>
        public int stage;

        /// <summary>
        /// 装备副属性能否替换0：无英雄且未锁定   1：无英雄 2：有英雄 -1：未设置状态
        /// </summary>
        public int optionalState;

        /// <summary>
        /// 主属性
        /// </summary>
        public AttrModel mainAttr;

        /// <summary>
        /// 主属性（当前等级）
        /// </summary>
        public AttrModel currentMainAttr;

        /// <summary>
        /// 副属性/词条
        /// </summary>
        public List<AttrModel> assistantAttrList = new List<AttrModel>();

        /// <summary>
        /// 穿戴的英雄
        /// </summary>
        private NewHeroModel hero;

        /// <summary>
        /// 获得时间
        /// </summary>
        public long getTime;

        /// <summary>
        /// 方案一用的装备方案ID
        /// </summary>
        public int schemeId;

        /// <summary>
        /// 装备在哪个方案（0无方案，1攻击方案，2防守方案）
        /// </summary>
        public int pos;


        /// <summary>
        /// 装备信息
        /// </summary>
        public NewEquipModel SetNetData(EquipBagStruct data)
        {

            // The local setup runs first. An equipment id missing from the table returns null
            // before any field changes.
            if (SetEquipLocalData(data.equipId) == null)
            {
                return null;
            }
            // Record values replace what the local setup took from the table; for example, the
            // record's quality replaces the table grade.
            uid = data.id;
            tid = data.equipId;
            haveWear = data.haveWear;
            haveLock = data.haveLock;
            quality = data.quality;
            intensifyLevel = data.equipLv;
            intensifyExp = data.intensifyExp;
            quality = data.quality;
            getTime = data.acquireTime;

            // The wearer must be resolved first because optionalState depends on it. The state is
            // 0 only when the item is unworn and unlocked, and -1 otherwise; for example, a
            // locked, unworn item gets -1.
            SetWaerEquipHero(data.heroBagId);
            if (hero == null && haveLock == 0)
            {
                optionalState = 0;
            }
            else
            {
                optionalState = -1;
            }
            schemeId = data.schemeId;
            // mainAttr must be set before the next call, which reads its value as the base to
            // scale.
            SetMainAttr(data.basicAttr);
            SetAddAttr(data.addList);

            SetCurrentAttr(data.equipLv, mainAttr, data.equipId);
            fightPower = data.warPower;

            tid = data.equipId;
            // suitName changes only when the suit table has a row. Otherwise it keeps any name
            // from the local setup.
            suitTid = data.suit;
            XQEquipSuitBean suitBean = TableManager.GetXQEquipSuitData(suitTid);
            if (suitBean != null)
            {
                suitName = suitBean.name;
            }
            XQEquipBean equip = TableManager.GetXQEquipData(tid);
            if (equip != null)
            {
                lv = equip.equip_level;
                partTid = equip.pos;
                // Parts 1–3 and 6 map to pos 1 and every other part maps to 2; for example, part 4
                // gives pos 2.
                if (equip.pos <= 3 || equip.pos == 6)
                {
                    pos = 1;
                }
                else
                {
                    pos = 2;
                }
            }
            XQItemBean itemBean = TableManager.GetXQItemData(tid);
            if (itemBean != null)
            {
                describe = itemBean.desc;
            }
            return this;
        }

        /// <summary>
        /// 获取英雄
        /// </summary>
        /// <returns></returns>
        public NewHeroModel Hero()
        {
            // Returns the hero found at the last SetWaerEquipHero call. It is not looked up again.
            return hero;
        }

        /// <summary>
        /// 装备信息
        /// </summary>
        public NewEquipModel SetEquipLocalData(int tid, string uid = "")
        {
            // An unknown id returns null before any field is touched.
            XQEquipBean equipBean = TableManager.GetXQEquipData(tid);
            if (equipBean == null)
            {
                return null;
            }
            // The base setup gives every locally built equipment a count of 1.
            SetItemLocalData(tid, 1);
            // This writes the tid declared in this class, which hides the inherited one. Code
            // reading tid through a NewItemModel reference sees the inherited field instead.
            this.tid = tid;
            // Null arguments leave the attributes as they were, and the empty uid clears the
            // wearer.
            SetMainAttr(null);
            SetAddAttr(null);
            SetWaerEquipHero("");
            // A suit is taken only when special is 1 and the suit list has exactly one entry.
            // Otherwise suitTid and suitName are left unchanged.
            if (equipBean.special == 1 && equipBean.suit != null && equipBean.suit.Count == 1)
            {
                suitTid = equipBean.suit[0];
                XQEquipSuitBean suitBean = TableManager.GetXQEquipSuitData(suitTid);
                if (suitBean != null)
                {
                    suitName = suitBean.name;
                }
            }
            name = equipBean.name;
            partTid = equipBean.pos;
            // This overwrites any uid the base setup assigned. SetNetData later replaces it with
            // the record's id.
            this.uid = uid;
            quality = equipBean.grade;
            lv = equipBean.equip_level;
            return this;
        }

        /// <summary>
        /// 设置穿戴该装备的英雄
        /// </summary>
        /// <param name="uid"></param>
        public void SetWaerEquipHero(string uid)
        {
            // Both "0" and the empty string mean no wearer. Any other uid is looked up in
            // DB.NewHeroDB, and whatever that returns is stored.
            if (uid == "0" || uid == "")
            {
                hero = null;
                return;
            }
            NewHeroModel wearHero = DB.NewHeroDB.GetHero(uid);
            hero = wearHero;
        }

        /// <summary>
        /// 设置副属性
        /// </summary>
        /// <param name="data"></param>
        public void SetAddAttr(List<EquipAttributeStruct> data)
        {
            // A null list leaves the current sub-attributes in place, while a non-null list
            // replaces them entirely.
            if (data != null)
            {
                SetAttr(assistantAttrList, data);
            }
        }

        /// <summary>
        /// 设置主属性
        /// </summary>
        /// <param name="data"></param>
        public void SetMainAttr(EquipAttributeStruct data)
        {
            // A null argument keeps the previous mainAttr.
            if (data != null)
            {
                mainAttr = new AttrModel(data.attributeId, data.attributeValue, data.maxValue);
            }
        }

        /// <summary>
        /// 设置当前属性
        /// </summary>
        public void SetCurrentAttr(int equipLv, AttrModel basicAttr, int equipId)
        {
            // The result is base + base × IntensifyUp_coe[level − 1], and levels past the end of
            // the table use the last coefficient. With a base of 100, coefficients [0.1, 0.2] and
            // level 3, the result is 100 + 100 × 0.2 = 120. Level 0, a missing equipment row or a
            // missing attribute row leaves the base value unchanged.
            double value = basicAttr.value;
            List<XqEquipIntensifyBean> intensify = TableManager.GetTable<XqEquipIntensifyBean>("XqEquipIntensify").Values.ToList<XqEquipIntensifyBean>();
            XQEquipBean equipData = TableManager.GetXQEquipData(equipId);
            if (equipData != null && equipLv > 0)
            {
                XQAttrBean xQAttr = TableManager.GetXQAttrData(basicAttr.tid);
                if (xQAttr != null)
                {
                    if (xQAttr.unit == "%")
                    {
                        // Beyond the table length, the last coefficient is used and no 0.01 floor
                        // applies.
                        if (equipLv > equipData.IntensifyUp_coe.Count)
                        {
                            value = value + (basicAttr.value * equipData.IntensifyUp_coe[equipData.IntensifyUp_coe.Count - 1]);
                        }
                        else
                        {
                            // Percent attributes within the table get at least 0.01 added. For
                            // example, a base of 0.05 with coefficient 0.1 gives 0.005, so 0.01 is
                            // added instead, making 0.06.
                            if ((basicAttr.value * equipData.IntensifyUp_coe[(equipLv - 1)]) < 0.01)
                            {
                                value = value + 0.01;
                            }
                            else
                            {
                                value = value + (basicAttr.value * equipData.IntensifyUp_coe[(equipLv - 1)]);
                            }
                        }
                    }
                    else
                    {
                        if (equipLv > equipData.IntensifyUp_coe.Count)
                        {
                            value = value + (basicAttr.value * equipData.IntensifyUp_coe[equipData.IntensifyUp_coe.Count - 1]);
                        }
                        else
                        {
                            value = value + (basicAttr.value * equipData.IntensifyUp_coe[equipLv - 1]);
                        }
                    }
                }
            }
            // maxValue is carried over unscaled from the base attribute.
            currentMainAttr = new AttrModel(basicAttr.tid, value, basicAttr.maxValue);
        }

        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="container"></param>
        /// <param name="data"></param>
        private void SetAttr(List<AttrModel> container, List<EquipAttributeStruct> data)
        {
            // Clearing first keeps entries from an earlier record from surviving, and null data
            // leaves the list empty.
            container.Clear();
            if (data == null) return;
            for (int i = 0; i < data.Count; i++)
            {
                EquipAttributeStruct attr = data[i];
                container.Add(new AttrModel(attr.attributeId, attr.attributeValue, attr.maxValue));
            }
        }
    }
}
