/*
 * Shows an equipment detail popup opened with an Arg carrying the model, a camp type and a mode.
 * OnOpen fills the icon, name and description, then branches by mode. Mode 0 looks up a fixed stat
 * value by equipment level. Mode 2 lists the main and assistant attributes and returns early.
 * Modes other than 2 also fill the suit list from the CampTrialOpen entry for arg.type, which
 * SuitItemRenderer names row by row. Any touch end on the popup closes it.
 */
using FairyGUI;
using game.constant;
using game.protocol;
using game.proto;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.fairy;
using game.tab;
using game.ui.Common;
using Script.core.u3d.tick;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using game.ui.Crusade;
using game.ui.ItemBag;

namespace game
{
	public class EquipPopupView : FairyBaseView<UI_EquipPopupView, object, object>
	{
        /// <summary>
        /// Suit ids for the current camp, read by SuitItemRenderer by row index.
        /// </summary>
        private List<int> suitIds = new List<int>();

		private Dictionary<int, int> atkSuitValDict;

		private Dictionary<int, int> hpSuitValDict;

		private Dictionary<int, int> defSuitValDict;

        private Arg arg;

		public static readonly string Name = typeof(EquipPopupView).FullName;

		public EquipPopupView()
		{
			resPath = "ui/ItemBag";
			lv = MvcConst.View_Lv_2;
			layer = MvcConst.Top_Layer;
		}

		public override void Init()
		{
            ItemBagBinder.BindAll();
            InitContainer(UI_EquipPopupView.CreateInstance());
            this.container.onTouchEnd.Add(OnTouchEnd);
			this.container.m_suitList.itemRenderer = this.SuitItemRenderer;

			// Keyed by equipment level, with the value being the attack shown in mode 0; for
			// example, level 65 shows 70. The HP and defense tables below use the same keys.
			this.atkSuitValDict = new Dictionary<int, int>
			{
				{30, 40},
				{50, 55},
				{65, 70},
				{75, 85},
				{85, 100}
			};

			this.hpSuitValDict = new Dictionary<int, int>
			{
				{30, 179},
				{50, 259},
				{65, 352},
				{75, 472},
				{85, 540}
			};
			this.defSuitValDict = new Dictionary<int, int>
			{
				{30, 19},
				{50, 28},
				{65, 38},
				{75, 48},
				{85, 60}
			};
		}


	    private void OnTouchEnd(EventContext context)
	    {
	        Close();
	    }

	    public override void OnOpen(object param)
	    {
	        this.arg = (Arg)param;
		this.container.x = 198;
		this.container.y = 390;
		UICommonUtils.SetNewEquipIcon(this.container.m_equip, arg.itemModel, true, true);
		this.container.m_name.text = arg.itemModel.name;
		this.container.m_descLabel.text = arg.itemModel.describe;
		var equipConfig = TableManager.GetXQEquipData(arg.itemModel.tid);
		// equiplv stays 0 when the equipment has no config. valNum stays 0 when the level is not a
		// dictionary key, because TryGetValue writes the default on a miss; for example, level 40
		// shows 0.
		int equiplv = 0;
		int valNum = 0;
		if (equipConfig != null)
		{
		    equiplv = equipConfig.equip_level;
		}
		this.container.m_c_type.selectedIndex = this.arg.mode;
		if (this.arg.mode == 0)
		{
    		if (arg.itemModel.type2 == 1)
    		{
			this.container.m_suitName.text = "攻击力";
			this.atkSuitValDict.TryGetValue(equiplv, out valNum);
    		}
    		else if (arg.itemModel.type2 == 2)
    		{
			this.container.m_suitName.text = "生命值";
			this.hpSuitValDict.TryGetValue(equiplv, out valNum);
    		}
    		else if (arg.itemModel.type2 == 3)
    		{
			this.container.m_suitName.text = "防御力";
			this.defSuitValDict.TryGetValue(equiplv, out valNum);
    		}
    		var valNumStr = valNum.ToString();
    		this.container.m_suitVal.text = valNumStr;
		}
		if (this.arg.mode == 2)
		{
		this.container.m_suitName.text = arg.itemModel.mainAttr.name;
		// Percent attributes are stored as fractions and scaled by 100, so 0.25 shows as 25%;
		// other values print as they are.
		this.container.m_suitVal.text = (arg.itemModel.currentMainAttr.unit == "%" ? string.Format("{0}%",arg.itemModel.currentMainAttr.value* 100) : string.Format("{0}", arg.itemModel.currentMainAttr.value));
		this.container.m_detailAttrList.numItems = arg.itemModel.assistantAttrList.Count;
		for (int i = 0; i < arg.itemModel.assistantAttrList.Count; i++)
		{
		    UI_EquipDetailAttr itemUI = FairyILRObject.Cast<UI_EquipDetailAttr>(container.m_detailAttrList.GetChildAt(i));
		    itemUI.m_attrName.text = arg.itemModel.assistantAttrList[i].name;
		    // Assistant percentages are also rounded to a whole number before the % sign is added.
		    itemUI.m_attrValue.text = arg.itemModel.assistantAttrList[i].unit == "%" ? string.Format("{0}%", Math.Round(arg.itemModel.assistantAttrList[i].value * 100)) : string.Format("{0}", arg.itemModel.assistantAttrList[i].value); 
		}
		// Mode 2 returns here, so only the other modes load the suit list below.
		return;
		}
		  CampTrialOpenBean campTrialOpenBean = TableManager.GetCampTrialOpenData(this.arg.type);
		  if (campTrialOpenBean != null)
		  {
		      // suitIds must be set before numItems, because setting numItems runs
		      // SuitItemRenderer for each row.
		      this.suitIds = campTrialOpenBean.suit;
		      container.m_suitList.numItems = campTrialOpenBean.suit.Count;
		  }
	    }


		private void SuitItemRenderer(int index, GObject item)
		{
			UI_SuitItem live = FairyILRObject.Cast<UI_SuitItem>(item);
			XQEquipSuitBean cfg = TableManager.GetXQEquipSuitData(this.suitIds[index]);
			live.m_name.text = cfg.name;
		}

		public class Arg
		{
			public NewEquipModel itemModel;

			public Vector2 pos;

            public int type;

			public int mode;
		}
	}
}
