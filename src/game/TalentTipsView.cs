/*
 * Shows the tips popup for one talent point of a hero and lets the player activate it. OnOpen
 * unpacks a TalentSelectData, decides which attribute bonuses the point grants, then fills one
 * list row per bonus with its icon, name and added value, plus the current and resulting stat when
 * the point is still locked. Confirm only sends the activation request when the chosen point is
 * the next one in order, then closes.
 */
using System;
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.tab;
using UnityEngine;

namespace game
{
    public class TalentTipsView : FairyBaseView<ui.Talent.UI_TalentTipsView, object, object>
    {
        public static readonly string Name = typeof(TalentTipsView).FullName;

        private TalentSelectData talentData;
        private XqTalentBean talentBean;
        /// <summary>
        /// Zero-based index into talentBean.talent; points below hero.talentList.Count count as
        /// already unlocked.
        /// </summary>
        private int selectPoint = 0;
        private XqHeroRoleBean heroRoleBean;
        private NewHeroModel hero;

        public TalentTipsView()
        {
            resPath = "ui/Talent";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Main_Top_Layer;
        }

        public override void Init()
        {
            ui.Talent.TalentBinder.BindAll();
            InitContainer(ui.Talent.UI_TalentTipsView.CreateInstance());
            container.m_closeBtn.onClick.Add(Close);
            showBgMaskCanClose(0.8f);
            container.m_confirmBtn.onClick.Add(UnlockTalent);
        }

        private void UnlockTalent(EventContext context)
        {
            // Points must be unlocked in order: with 2 talents unlocked only point 2 passes, and
            // the request sends 3 because the point number sent is the index plus one; any other
            // point shows a message popup instead.
            if (selectPoint != hero.talentList.Count)
            {
                Mvc.Open(MessagePopupView.Name, "请先解锁上一个天赋");
                return;
            }
            
            SocketRequests.NewHeroTalentActivate(hero.uid, selectPoint + 1);
            Close();
        }

        public override void OnOpen(object param)
        {
            talentData = (TalentSelectData) param;
            talentBean = talentData.talentBean;
            selectPoint = talentData.selectPoint;
            hero = talentData.hero;

            heroRoleBean = TableManager.GetXqHeroRoleData(hero.tid);
            // Controller index 0 marks a point not yet unlocked, 1 an unlocked one.
            container.m_isUnlock.selectedIndex = selectPoint >= hero.talentList.Count ? 0 : 1;
            // On a missing role config the method returns before the attribute list is touched, so
            // its rows stay as they were.
            if (heroRoleBean == null)
            {
                Debug.Log("找不到配置" + hero.tid);
                return;
            }

            var talent = talentBean.talent[selectPoint];
            var attrList = new List<XqTalentTalentBean>();
            // Talent id 0 turns the hero's role stats into bonuses: crit, crit_damage and
            // atk_pinch each contribute only the part above their baseline, so crit 0.25 gives
            // attribute 140 with about 0.10, while effect_hit and effect_resist contribute in full
            // when positive; if none qualify, the talent8 entries are used instead.
            if (talent.id == 0)
            {
                var hasExtraAttr = false;
                //百分比属性为0时不显示 然后显示配置中对应的值
                if (heroRoleBean.crit > 0.15)
                {
                    var attr = new XqTalentTalentBean
                    {
                        id = 140,
                        value = heroRoleBean.crit - 0.15
                    };
                    attrList.Add(attr);
                    hasExtraAttr = true;
                }

                if (heroRoleBean.crit_damage > 1.5)
                {
                    var attr = new XqTalentTalentBean
                    {
                        id = 160,
                        value = heroRoleBean.crit_damage - 1.5
                    };
                    attrList.Add(attr);
                    hasExtraAttr = true;
                }

                if (heroRoleBean.atk_pinch > 0.05)
                {
                    var attr = new XqTalentTalentBean
                    {
                        id = 180,
                        value = heroRoleBean.atk_pinch - 0.05
                    };
                    attrList.Add(attr);
                    hasExtraAttr = true;
                }

                if (heroRoleBean.effect_hit > 0)
                {
                    var attr = new XqTalentTalentBean
                    {
                        id = 190,
                        value = heroRoleBean.effect_hit
                    };
                    attrList.Add(attr);
                    hasExtraAttr = true;
                }

                if (heroRoleBean.effect_resist > 0)
                {
                    var attr = new XqTalentTalentBean
                    {
                        id = 200,
                        value = heroRoleBean.effect_resist
                    };
                    attrList.Add(attr);
                    hasExtraAttr = true;
                }

                if (!hasExtraAttr)
                {
                    for (int i = 0; i < talentBean.talent8.Count; i++)
                    {
                        var attr = new XqTalentTalentBean
                        {
                            id = talentBean.talent8[i].id,
                            value = talentBean.talent8[i].value
                        };

                        attrList.Add(attr);
                    }
                }
            }
            else if (talent.id == 1)
            {
                // Talent id 1 grants every talent12 entry; any other id grants the talent entry
                // itself as its single bonus.
                for (int i = 0; i < talentBean.talent12.Count; i++)
                {
                    var attr = new XqTalentTalentBean
                    {
                        id = talentBean.talent12[i].id,
                        value = talentBean.talent12[i].value
                    };

                    attrList.Add(attr);
                }
            }
            else
            {
                attrList.Add(talentBean.talent[selectPoint]);
            }

            // numItems is set before the loop so the list holds a child for every index that
            // GetChildAt reads.
            container.m_attrList.numItems = attrList.Count;
            for (int i = 0; i < attrList.Count; i++)
            {
                var view = container.m_attrList.GetChildAt(i).Cast<ui.Talent.UI_TalentItem>();

                view.m_attrIcon.url = UICommonUtils.GetNewAttrIconUrl(attrList[i].id);
                // Current and next values are only filled for a locked point, by scanning the
                // hero's base attributes for the one the bonus changes; with no match both texts
                // stay unchanged.
                if (selectPoint >= hero.talentList.Count)
                {
                    view.m_isUnlock.selectedIndex = 0;
                    for (int j = 0; j < hero.baseAttrList.Count; j++)
                    {
                        if (hero.baseAttrList[j].tid == attrList[i].id)
                        {
                            view.m_currentAttr.text = hero.baseAttrList[j].valueStr;
                            // For percent stats the sum of base value and bonus is scaled by 100
                            // and rounded up, so 0.3 plus 0.1 gives "40%"; other stats are only
                            // rounded up.
                            if (hero.baseAttrList[j].unit.Equals("%"))
                            {
                                view.m_nextAttr.text =
                                    (Math.Ceiling((decimal)(hero.baseAttrList[j].valueOrigin + attrList[i].value) * 100)).ToString("N0") + "%";
                            }
                            else
                            {
                                view.m_nextAttr.text =
                                    (Math.Ceiling(hero.baseAttrList[j].valueOrigin + attrList[i].value)).ToString("N0");
                            }
                            break;
                        }else if (attrList[i].id == 101 && hero.baseAttrList[j].tid == 100)
                        {
                            // Ids 101, 111, 121 and 131 are scaled bonuses on base attributes 100,
                            // 110, 120 and 130, multiplied by the role's ad, defend, hp or speed:
                            // base 500, ad 200 and bonus 0.5 give 500 + 100 = 600. These branches
                            // do not break, so the scan continues past them.
                            view.m_currentAttr.text = hero.baseAttrList[j].valueStr;
                            view.m_nextAttr.text = (Math.Ceiling(hero.baseAttrList[j].valueOrigin + heroRoleBean.ad * attrList[i].value)).ToString("N0");
                        }else if (attrList[i].id == 111 && hero.baseAttrList[j].tid == 110)
                        {
                            view.m_currentAttr.text = hero.baseAttrList[j].valueStr;
                            view.m_nextAttr.text = (Math.Ceiling(hero.baseAttrList[j].valueOrigin + heroRoleBean.defend * attrList[i].value)).ToString("N0");
                        }else if (attrList[i].id == 121 && hero.baseAttrList[j].tid == 120)
                        {
                            view.m_currentAttr.text = hero.baseAttrList[j].valueStr;
                            view.m_nextAttr.text = (Math.Ceiling(hero.baseAttrList[j].valueOrigin + heroRoleBean.hp * attrList[i].value)).ToString("N0");
                        }else if (attrList[i].id == 131 && hero.baseAttrList[j].tid == 130)
                        {
                            view.m_currentAttr.text = hero.baseAttrList[j].valueStr;
                            view.m_nextAttr.text = (Math.Ceiling(hero.baseAttrList[j].valueOrigin + heroRoleBean.speed  * attrList[i].value)).ToString("N0");
                        }
                    }
                }
                else
                {
                    view.m_isUnlock.selectedIndex = 1;
                }

                var cfg = TableManager.GetXQAttrData(attrList[i].id);
                if (cfg != null)
                {
                    // The added value follows the attribute table's unit: a percent bonus of 0.1
                    // shows "+10%", others show the value formatted with "N0"; with no table entry
                    // the row's name and added value are not set.
                    if (cfg.unit!=null&&cfg.unit == "%")
                    {
                        view.m_attrAddValue.text = "+" + (attrList[i].value  * 100).ToString("N0") + "%";
                    }
                    else
                    {
                        view.m_attrAddValue.text = "+" + (attrList[i].value).ToString("N0");
                    }

                    view.m_attrName.text = cfg.name;
                }
            }
        }
    }
}
