/*
 * Lets the player choose how many times to sweep a crusade layer and sends the request.
 * RefreshView derives maxTimes from held cost items, the layer's sweep cap and the equipment bag
 * state, then sets up the slider. The buttons and slider change the count within 1..maxTimes, and
 * RefreshNum redraws the labels from it. The server reply opens the award view with the chosen
 * count and rewards, then refreshes the limits.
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
using game.ui.Crusade;
using Script.core.u3d.tick;
using System;
using System.Linq;
using UnityEngine;

namespace game
{
	public class SweepCrusadeView : FairyBaseView<UI_SweepCrusadeView, object, object>
	{
		private Arg arg;

		private long maxTimes;

		private int selectTimes;

		public static readonly string Name = typeof(SweepCrusadeView).FullName;

		public SweepCrusadeView()
		{
			// Starts at the long maximum so the first Math.Min in RefreshView picks up the real
			// limit. After that RefreshView only lowers it; it is set to the maximum only here.
			this.maxTimes = 9223372036854775807L;
		    resPath = "ui/Crusade";
		    lv = MvcConst.View_Lv_2;
		    layer = MvcConst.Windows_Layer;
		}

		public override void Init()
		{
		    CrusadeBinder.BindAll();
		    InitContainer(UI_SweepCrusadeView.CreateInstance());
			showBgMaskCanClose(0.8f, 0, 0, 750, 1334);

			this.container.m_numSlider.onChanged.Add(OnChangedNum);
			this.container.m_addBtn.onClick.Add(OnClickAddBtn);
			this.container.m_maxBtn.onClick.Add(OnClickMaxBtn);
			this.container.m_subBtn.onClick.Add(OnClickSubBtn);
			this.container.m_minBtn.onClick.Add(OnClickMinBtn);
			this.container.m_cancelBtn.onClick.Add(OnClickCloseBtn);
			this.container.m_confirmBtn.onClick.Add(OnClickConfirmBtn);
			// The sweep reply handler is registered once, in Init.
			onCmd(CmdConst.S_SweepCrusade, S_SweepCrusade);
		}

		public override void OnOpen(object param)
		{
			this.arg = (Arg)param;
			if (this.arg == null)
			{
				this.arg = new Arg();
			}
			RefreshView();
		}

		private void OnClickCloseBtn(EventContext context)
		{
			Close();
			// Cancelling goes back to CrusadeView.
			Mvc.Open(CrusadeView.Name);
		}

		private void RefreshView()
		{
			this.container.m_title.asTextField.SetVar("lv", this.arg.ctBean.layers.ToString()).FlushVars();
			foreach (CampTrialCostItemBean costItemBean in this.arg.ctBean.costItem)
			{
				XQItemBean xqItem = TableManager.GetXQItemData(costItemBean.itemid);
				// Uses integer division: holding 23 with itemnum 5 allows 4 sweeps. The smallest
				// result over all cost items wins.
				long maxTimes = DB.ItemDB.GetCountByTid(xqItem.id) / costItemBean.itemnum;
				this.maxTimes = Math.Min(maxTimes, this.maxTimes);
			}
			// The result is then capped by the layer's sweep count; for example, sweeps 10 keeps
			// 4.
			this.maxTimes = Math.Min(this.arg.ctBean.sweeps, this.maxTimes);
			// A full equipment bag allows no sweeps at all.
			if (DB.NewEquipDB.IsFullEquipBag())
			{
				this.maxTimes = 0L;
			}
			this.container.m_numSlider.min = 1;
			this.container.m_numSlider.max = this.maxTimes;
			// With no sweeps available, the slider is locked at 0 and confirm is dimmed; otherwise
			// the slider starts at 1.
			if (this.maxTimes <= 0L)
			{
				this.container.m_numSlider.touchable = false;
				this.container.m_confirmBtn.alpha = 0.5f;
				this.container.m_numSlider.value = 0;
			}
			else
			{
				this.container.m_numSlider.touchable = true;
				this.container.m_confirmBtn.alpha = 1f;
				this.container.m_numSlider.value = 1;
			}
			RefreshNum();
		}

		private void OnChangedNum(EventContext context)
		{
			// Keeps the chosen count at least 1.
			if (this.container.m_numSlider.value < 1)
			{
				this.container.m_numSlider.value = 1;
			}
			RefreshNum();
		}

		private void RefreshNum()
		{
			// Only the first cost item is priced. For example, 3 times with itemnum 5 shows a cost
			// of 15 and "3/4" against a max of 4.
			this.selectTimes = (int)this.container.m_numSlider.value;
			this.container.m_timesLabel.asTextField.SetVar("times", this.selectTimes.ToString()).FlushVars();
			this.container.m_costLabel.asTextField.SetVar("cost", (this.selectTimes * this.arg.ctBean.costItem[0].itemnum).ToString()).FlushVars();
			this.container.m_selectTimesLabel.text = string.Format("{0}/{1}", this.selectTimes, this.maxTimes);
		}

		private void OnClickMinBtn(EventContext context)
		{
			this.container.m_numSlider.value = 1;
			RefreshNum();
		}

		private void OnClickSubBtn(EventContext context)
		{
			if (this.container.m_numSlider.value <= 1)
			{
				this.container.m_numSlider.value = 1;
			}
			else
			{
				this.container.m_numSlider.value -= 1.0;
			}
			RefreshNum();
		}

		private void OnClickMaxBtn(EventContext context)
		{
			this.container.m_numSlider.value = this.maxTimes;
			RefreshNum();
		}

		private void OnClickAddBtn(EventContext context)
		{
			// Stops the count at maxTimes.
			if (this.container.m_numSlider.value >= this.maxTimes)
			{
				this.container.m_numSlider.value = this.maxTimes;
			}
			else
			{
				this.container.m_numSlider.value += 1.0;
			}
			RefreshNum();
		}

		private void OnClickConfirmBtn(EventContext context)
		{
		    // The bag is checked again here because it may have filled since the view opened.
		    if (DB.NewEquipDB.IsFullEquipBag())
		    {
                Mvc.Open(MessagePopupView.Name,"装备背包已满,无法扫荡!");
                return;
		    }
			SocketRequests.SweepCrusade(arg.ctBean.type, this.arg.ctBean.id, this.selectTimes);
		}

		private void S_SweepCrusade(object data)
		{
		    SweepCrusadeResponse msg = (SweepCrusadeResponse)data;
			Mvc.Open(CrusadeAwardView.Name, new CrusadeAwardView.Arg
			{
				ctbean = this.arg.ctBean,
				times = this.selectTimes,
				awardList = msg.itemList
			});
			// Recomputes the limit from the item counts left after the sweep.
			RefreshView();
		}

		public class Arg
		{
			public CampTrialBean ctBean;
		}
	}
}
