/*
 * Forwards guide mask requests to the UI. Show toggles GuideView's mask, ShowAnti opens
 * FightEmptyView with two zero vectors, and Close shuts that view again.
 */
using com.fentavan.mvc;
using XLua;
using UnityEngine;
using System.Collections.Generic;
namespace game {
	[Hotfix]
	public class GuideMask : IGuideMask {
		string maskName;
		public void InitGuideMask (string maskName)
		{
			this.maskName = maskName;
		}

		public void Show (bool isShow, float time)
		{
			GuideView.ShowMask (isShow);
		}

		public void ShowAnti (Vector2 position, Vector2 size)
		{
			Mvc.Open (typeof(FightEmptyView), new List<Vector2> {Vector2.zero,Vector2.zero});
		}

		public void Close ()
		{
			Mvc.Close (FightEmptyView.Name, false);
		}
	}

}
