/*
 * Builds one artifact's client view from a server ArtifactBagStruct plus its static table row.
 * SetNetData first calls SetArtifactLocalData, which fails when the table has no row for the
 * artifact id. It then copies the server fields, rebuilds the base attributes, derives the
 * enhanced attributes through SetMainAttr, looks up the wearing hero and sets the selection flag.
 * SetMainAttr scales each base attribute by the table's enhancement coefficient for the current
 * level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using game;
using game.proto;
using game.tab;

namespace Script.game.model
{
    public class ArtifactModel : NewItemModel
    {
        public int tid;
        public int job_type;
        public string name;
        public int quality; //品质
        public string icon1;
        public int topLv;   //觉醒等级
        public int intensifyLv;//强化等级
        public int maxIntensifyLv;//强化上限
        public int haveLock;//是否锁定
        public int haveWear;//是否已经佩戴到英雄身上 1：表示已经被装备了
        public int intensifyExp;//强化经验
        public int isSelect;//1:神器仓库列表或者强化界面选择
        /// <summary>
        /// SetNetData fills this list by appending, so each model is expected to receive net data
        /// once, as AddArtifact ensures by creating a new model each time.
        /// </summary>
        public List<AttrModel> basicList = new List<AttrModel>();//神器基础属性
        /// <summary>
        /// SetMainAttr rebuilds this from basicList; at level 0 it equals the base values.
        /// </summary>
        public List<AttrModel> currentAttrList = new List<AttrModel>();//添加强化属性后的最终属性
        public int passiveSkillId;//被动技能ID
        public int passiveSkillLv;//被动技能ID激活等级
        public int maxPassiveSkillLv;//被动技能ID激活上限等级  
        public NewHeroModel hero;//佩戴的英雄
        public string heroUid;
        public string qualityName;
        public int warPower;//战力
        public long getTime;
        public string skillDescribe;

        public ArtifactModel SetNetData(ArtifactBagStruct data)
        {
            // Stops before any server field is copied when the table has no row, which leaves the
            // model with its defaults.
            if (SetArtifactLocalData(data.artifactId) == null)
            {
                return null;
            }

            uid = data.id;
            haveWear = data.haveWear;
            haveLock = data.haveLock;
            // Overwrites the table grade set in SetArtifactLocalData, so the server value wins.
            quality = data.quality;
            intensifyLv = data.intensifyLv;
            warPower = data.warPower;
            getTime = data.acquireTime;
            topLv = data.topLv;
            maxIntensifyLv = data.maxIntensifyLv;
            intensifyExp = data.IntensifyExp;

            for (var i = 0; i < data.basicList.Count; i++)
            {
                basicList.Add(new AttrModel(data.basicList[i].attributeId, data.basicList[i].attributeValue, data.basicList[i].maxValue));
            }

            // Runs after basicList is filled, because the enhanced values are derived from it.
            SetMainAttr(data.intensifyLv, basicList, data.artifactId);
            heroUid = data.heroBagId;
            // heroUid keeps the raw id, which the selection check below and ArtifactDB use. hero
            // holds the looked-up model, which GetCanIntensifyArtifactList tests.
            hero = DB.NewHeroDB.GetHero(data.heroBagId);
            // A relic is selectable (0) when heroUid is "0" or empty and it is unlocked;
            // otherwise -1 keeps it out of selection.
            if ((heroUid == "0" || heroUid == "") && haveLock == 0)
            {
                isSelect = 0;
            }
            else
            {
                isSelect = -1;
            }
            

            tid = data.artifactId;
            passiveSkillId = data.passiveSkillId;
            passiveSkillLv = data.passiveSkillLv;
            maxPassiveSkillLv = data.maxPassiveSkillLv;
            

            // Refreshes the display fields from the table and adds qualityName from name2; this
            // step is skipped without failing if the row is missing.
            XQHolyBean tab = TableManager.GetXQHolyData(tid);
            if (tab != null)
            {
                name = tab.name;
                icon1 = tab.icon1;
                job_type = tab.job_type;
                qualityName = tab.name2;
            }

            // Built last so that it uses the passive skill id and level set above.
            skillDescribe = UICommonUtils.GetArtifactSkillDescribe(passiveSkillId, passiveSkillLv);
            
            return this;
        }

        public ArtifactModel SetArtifactLocalData(int tid)
        {
            XQHolyBean data = TableManager.GetXQHolyData(tid);

            if (data == null)
            {
                return null;
            }

            // Sets the base item data with count 1 and an empty uid; SetNetData fills uid
            // afterwards.
            SetItemLocalData(tid, 1, "");
            this.tid = tid;
            this.hero = null;
            name = data.name;
            job_type = data.job_type;
            quality = data.grade;
            icon1 = data.icon1;

            return this;
        }

        /// <summary>
        /// 神器强化后，神器的基础属性
        /// </summary>
        public void SetMainAttr(int artifactIntensifyLv, List<AttrModel> basicAttr, int artifactId)
        {
            var staticData = TableManager.GetXQHolyData(artifactId);
            // When the table row is missing nothing changes, not even clearing, so any previous
            // currentAttrList stays.
            if (staticData != null)
            {
                currentAttrList.Clear();
                // For level L the coefficient is IntensifyUp_coe[L-1], or the last entry when L
                // exceeds the table length, and the value becomes base + base*coefficient. For
                // example, base 200 at level 3 with coefficients [0.1, 0.3, 0.5] gives 200 +
                // 200*0.5 = 300.
                if (artifactIntensifyLv > 0)
                {
                    if (basicAttr != null)
                    {
                        for (var i = 0; i < basicAttr.Count; i++)
                        {
                            var attrValue = basicAttr[i].value;
                            var attrData = TableManager.GetAttrData(basicAttr[i].tid);
                            // Without an attribute row the base value is kept unchanged.
                            if (attrData != null)
                            {
                                if (attrData.unit == "%")
                                {
                                    if (artifactIntensifyLv > staticData.IntensifyUp_coe.Count)
                                    {
                                        attrValue = attrValue +
                                                    basicAttr[i].value * staticData.IntensifyUp_coe[
                                                        staticData.IntensifyUp_coe.Count - 1];
                                    }
                                    else
                                    {
                                        // Within the table's range a percent attribute gets at
                                        // least 0.01 added. For example, base 0.05 with
                                        // coefficient 0.1 adds 0.005, which is raised to 0.01 for
                                        // a result of 0.06. Past the table's range no minimum
                                        // applies.
                                        if (basicAttr[i].value * staticData.IntensifyUp_coe[artifactIntensifyLv - 1] <
                                            0.01)
                                        {
                                            attrValue = attrValue + 0.01;
                                        }
                                        else
                                        {
                                            attrValue = attrValue +
                                                        basicAttr[i].value *
                                                        staticData.IntensifyUp_coe[artifactIntensifyLv - 1];
                                        }
                                    }
                                }
                                else
                                {
                                    if (artifactIntensifyLv > staticData.IntensifyUp_coe.Count)
                                    {
                                        attrValue = attrValue +
                                                    basicAttr[i].value *
                                                    staticData.IntensifyUp_coe[
                                                        staticData.IntensifyUp_coe.Count - 1];
                                    }
                                    else
                                    {
                                        attrValue = attrValue +
                                                    basicAttr[i].value *
                                                    staticData.IntensifyUp_coe[artifactIntensifyLv - 1];
                                    }
                                }
                            }

                            currentAttrList.Add(new AttrModel(basicAttr[i].tid, attrValue, basicAttr[i].maxValue));
                        }
                    }
                }
                else
                {
                    // At level 0 or below the base values are copied into new AttrModel instances.
                    for (int i = 0; i < basicAttr.Count; i++)
                    {
                        currentAttrList.Add(new AttrModel(basicAttr[i].tid, basicAttr[i].value, basicAttr[i].maxValue));
                    }
                }
            }
        }
    }
}
