/*
 * Shows a star-up result tip built from a HeroAttrUpData, which the caller fills with the
 * attributes and fight power before and after. OnOpen keeps the two attribute maps and collects
 * into upAttrIds the keys whose valueOrigin rose. It then sets the list count, and the list calls
 * AttrRender for each index to print the name, the old and new values and the gain. Init plays a
 * one-off effect that a one-shot timer set to 500 disposes. Star rows and level caps are drawn for
 * starLv-1 and starLv, so starLv is the level after the upgrade.
 */
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.ui.Tips;
using Newtonsoft.Json;
using Script.core.u3d;
using Script.core.u3d.tick;

namespace game
{
	/// <summary>
	/// Both maps are keyed by attribute id. OnOpen walks the currentAttr keys and indexes NextAttr
	/// with each one, so NextAttr must hold every key that currentAttr has.
	/// </summary>
	public class HeroAttrUpData{
		/// <summary>
		/// key 英雄属性
		/// </summary>
		public Dictionary<int, HeroAttrModel> currentAttr;
		public Dictionary<int, HeroAttrModel> NextAttr;
		public int currentFightPower;
		public int nextFightPower;
		public int starLv;
		public int awakenLv;
		public int quality;
		public HeroAttrUpData(Dictionary<int, HeroAttrModel> currentAttr, Dictionary<int, HeroAttrModel> nextAttr, int currentFightPower, int nextFightPower, int starLv, int awakenLv, int quality)
		{
			this.currentAttr = currentAttr;
			NextAttr = nextAttr;
			this.currentFightPower = currentFightPower;
			this.nextFightPower = nextFightPower;
			this.starLv = starLv;
			this.awakenLv = awakenLv;
			this.quality = quality;
		}
	}
	public class HeroStarUpTipsView: FairyBaseView<UI_HeroStarUpTipsView,object, object>
	{
		public static readonly string Name = typeof(HeroStarUpTipsView).FullName;
		/// <summary>
		/// Keys of the attributes that increased, in currentAttr key order; list row i shows the
		/// attribute upAttrIds[i].
		/// </summary>
		private List<int> upAttrIds = new List<int>();
		private Dictionary<int, HeroAttrModel> currentAttrs;
		private Dictionary<int, HeroAttrModel> nextAttrs;

		public HeroStarUpTipsView()
		{
			resPath = "ui/Tips";
			layer = MvcConst.Top_Layer;
			lv = MvcConst.View_Lv_3;
		}

		public override void Init()
		{
			TipsBinder.BindAll();
			InitContainer(UI_HeroStarUpTipsView.CreateInstance());
			container.m_attrList.itemRenderer = AttrRender;
			showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
			var effect = new UnityEffect(true);
			effect.Load("effect/gongxihuode2-20137.prefab");
			container.AddChild(effect);
			effect.SetXY(350f,500f);

			// The closure captures the effect, so it is still disposed when the timer fires after
			// Init has returned.
			UnityTick.timer.DoOnce(500, () => {
				effect.Dispose();
				effect = null;
			});
		}
		
		/// <summary>
		/// The list calls this for each index below numItems. It depends on OnOpen having filled
		/// upAttrIds and both maps before numItems is set.
		/// </summary>
		private void AttrRender(int index,GObject item)
		{
			var upItem = (UI_FightPowerUpItem)item;
			var key = upAttrIds[index];
			upItem.m_attrName.text = currentAttrs[key].name;
			upItem.m_currentNum.text = currentAttrs[key].valueStr;
			upItem.m_nextNum.text = nextAttrs[key].valueStr;
			// Percentage attributes keep whole percent in value, so 5 to 8 shows "+ 3%".
			if (currentAttrs[key].unit == "%")
			{
				upItem.m_leftNum.text = "+ "+(nextAttrs[key].value-currentAttrs[key].value)+"%";   
			}
			else
			{
				upItem.m_leftNum.text ="+ "+ (nextAttrs[key].value-currentAttrs[key].value);
			}

		}
		
		public override void OnOpen(object param)
		{
			var heroAttrUpData = (HeroAttrUpData) param;
			currentAttrs = heroAttrUpData.currentAttr;
			nextAttrs = heroAttrUpData.NextAttr;
			var keyArr = heroAttrUpData.currentAttr.Keys.ToList();
			for (int i = 0; i < keyArr.Count; i++)
			{
				// The check compares valueOrigin rather than value, so an attribute is listed only
				// when its raw value rose; equal or lower values are skipped.
				if (heroAttrUpData.NextAttr[keyArr[i]].valueOrigin>heroAttrUpData.currentAttr[keyArr[i]].valueOrigin)
				{
					upAttrIds.Add(keyArr[i]);
				}
			}
			
			container.m_fightPowerText.text = "战斗力";
			// N0 formats with group separators and no decimals, so 12345 becomes 12,345 under a
			// culture that uses commas.
			container.m_originalFightPower.text =heroAttrUpData.currentFightPower.ToString("N0");
			container.m_currentFightPower.text =heroAttrUpData.nextFightPower.ToString("N0");
			container.m_liftNum.text ="+ "+( heroAttrUpData.nextFightPower-heroAttrUpData.currentFightPower).ToString("N0");
			// Setting numItems triggers rendering, so it must come after upAttrIds and both maps
			// are filled.
			container.m_attrList.numItems = upAttrIds.Count;
			// 升星的
			UICommonUtils.SetHeroStar(container.m_starUp.m_currentStarList,heroAttrUpData.quality,heroAttrUpData.starLv-1,heroAttrUpData.awakenLv);
			UICommonUtils.SetHeroStar(container.m_starUp.m_nextStarList,heroAttrUpData.quality,heroAttrUpData.starLv,heroAttrUpData.awakenLv);
			// The level cap is ten per star: starLv 3 shows 20 before the upgrade and 30 after.
			container.m_currentMaxLv.text = $"最高等级{(heroAttrUpData.starLv-1)*10}";
			container.m_nextMaxLv.text = $"最高等级{(heroAttrUpData.starLv)*10}";
			
		}
		
	}
}
