/*
 * Singleton overlay added directly to GRoot that shows a title over a mask, plays its break effect
 * while shown and stops it on Hide.
 */
using FairyGUI;
using game.ui.Common;
using Script.core.fairy;
using UnityEngine;

namespace game.module.common
{
	/// <summary>
	/// 弹窗
	/// </summary>
	public class BreakLineView
	{
		private static BreakLineView _instance;
		private UI_BreakLineView container;
		GGraph bgMask;

		string defaultTip;

		public BreakLineView()
		{
			container = UI_BreakLineView.CreateInstance();


			Vector2 size = ViewControlUtils.GetViewMaskSize(new Vector2(750, 1334));
			bgMask = FairyDisplayUitls.CreateGGraph(0.8f, 0, 0, size.x, size.y);
			container.AddChildAt(bgMask, 0);
		}

		public static BreakLineView GetInstance()
		{
			if (_instance == null)
			{
				_instance = new BreakLineView();
			}

			return _instance;
		}



		public void ShowTitle(string title)
		{
			SetTitle(title);
			Show();
		}

		public void SetTitle(string title)
		{
			// A null or empty title leaves the previous title in place.
			if (title != null && title != "")
			{
				container.m_titleText.text = title;
			}
		}

		public void Show()
		{
			GRoot.inst.AddChild(container);
			container.m_breakEffect.playing = true;
		}

		public void Hide()
		{
			// Removes the overlay only when it is attached to GRoot, but always stops the effect.
			if (container.parent == GRoot.inst)
			{
				GRoot.inst.RemoveChild(container);
			}
			container.m_breakEffect.playing = false;
		}

	}

}
