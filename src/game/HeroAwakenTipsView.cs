/*
 * Shows the stat gains from a hero awakening. OnOpen collects the attribute ids whose raw value
 * rises from the current map to the next one. It shows the old and new fight power with their
 * difference, then sizes the list, and ItemRender formats one row per collected id. Two star rings
 * show the awaken level before and after.
 */
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using game.fairy;
using game.proto;
using game.ui.Tips;
using com.fentavan.mvc;

namespace game
{
    public class HeroAwakenTipsView : FairyBaseView<UI_HeroAwakenUpTipsView, object, object>
    {
        public static readonly string Name = typeof(HeroAwakenTipsView).FullName;
        Dictionary<int, HeroAttrModel> currentAttrs;
        Dictionary<int, HeroAttrModel> nextAttrs;
        /// <summary>
        /// Cleared on each open and filled in the key order of currentAttrs; the row index maps to
        /// an attribute id through it.
        /// </summary>
        List<int> upAttrIds = new List<int>();

        public HeroAwakenTipsView()
        {
            resPath = "ui/Tips";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_3;

        }


        public override void Init()
        {
            TipsBinder.BindAll();
            InitContainer(UI_HeroAwakenUpTipsView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            container.m_attrList.itemRenderer = ItemRender;
            #region 现有特效
            UnityEffect effect = new UnityEffect(true);
            effect.Load("effect/gongxihuode2-20137.prefab");
            container.AddChild(effect);
            effect.SetXY(350,500);
            // The celebration effect is added only in Init and disposed by a one-shot timer of
            // 500, so it does not replay on later opens.
            Script.core.u3d.tick.UnityTick.timer.DoOnce(500, () =>
            {
                effect.Dispose();
                effect = null;
            });
            #endregion
        }

        void ItemRender(int index, GObject item)
        {
            var data = FairyILRObject.Cast<UI_FightPowerUpItem>(item);
            var attrId = upAttrIds[index];
            data.m_attrName.text = currentAttrs[attrId].name;
            data.m_currentNum.text = currentAttrs[attrId].valueStr;
            data.m_nextNum.text = nextAttrs[attrId].valueStr;
            // Percentage stats keep whole percent in value, so 5 to 8 displays as "+ 3%".
            data.m_leftNum.text = currentAttrs[attrId].unit == "%" ? $"+ {(nextAttrs[attrId].value - currentAttrs[attrId].value)}%": $"+ {(nextAttrs[attrId].value - currentAttrs[attrId].value)}";

        }

        public override void OnOpen(object param)
        {
            var attrTmp = (HeroAttrUpData) param;
            currentAttrs = attrTmp.currentAttr;
            nextAttrs = attrTmp.NextAttr;
            upAttrIds.Clear();
            var keyList = currentAttrs.Keys.ToList();
            for (int i = 0; i < keyList.Count; i++)
            {
                // Compares valueOrigin; NextAttr must contain every key of currentAttr, or the
                // indexer throws KeyNotFoundException.
                if (attrTmp.NextAttr[keyList[i]].valueOrigin>attrTmp.currentAttr[keyList[i]].valueOrigin)
                {
                    upAttrIds.Add(keyList[i]);
                }
            }

            container.m_fightPowerText.text = "战斗力";
            container.m_originalFightPower.text = attrTmp.currentFightPower.ToString("N0");
            container.m_currentFightPower.text = attrTmp.nextFightPower.ToString("N0");
            // N0 prints whole numbers with group separators; for example, powers of 12000 and
            // 12500 show + 500.
            container.m_liftNum.text = "+ " + (attrTmp.nextFightPower - attrTmp.currentFightPower).ToString("N0");
            container.m_attrList.numItems = upAttrIds.Count;
            // Each row gets 33 units of height; for example, 4 raised stats make the list 132
            // tall.
            container.m_attrList.height = 33 * upAttrIds.Count;

            #region 构建星级环
            
            // The current ring uses awakenLv minus one and the next ring uses awakenLv, so
            // awakenLv 3 shows 2 before and 3 after at the same star level.
            UICommonUtils.SetHeroStar(container.m_starUp.m_currentStarList,attrTmp.quality, attrTmp.starLv, attrTmp.awakenLv - 1);
            UICommonUtils.SetHeroStar(container.m_starUp.m_nextStarList,attrTmp.quality, attrTmp.starLv,attrTmp.awakenLv);
            
            #endregion
        }

       
    }
}
