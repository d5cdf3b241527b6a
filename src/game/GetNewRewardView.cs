/*
 * Shows a window that lists reward items. The static Open passes an item list to the reward
 * window. Init wires the list view to its controller and makes the background button close the
 * window. Each Refresh rebuilds the list by wrapping every item in an ItemDataCommon and adding it
 * to the controller.
 */
using com.fentavan.mvc;
using game.proto;
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
namespace game {
	[Hotfix]
	public class GetNewRewardView : UIViewBase {
		
		private UIListView listView;
		private Button bg;
		private RectTransform root;

		static public void Open(List<ItemStruct> arg) {
			UIConst.GetNewRewardWindow.Show(arg);
		}

		public override void Init (object arg)
		{
			base.Init (arg);
			bg = transform.FindButton ("bg");
			root = transform.FindRectTransform ("root");
			rewardList = root.Find<UIListView> ("Items/UIListView");
			rewardList.SetItemType<CommonItem> ();
			rewardList.SetCtrl (rewardListCtrl, false);
			bg.onClick.AddListener (OnClickClose);
		}

		private UIListView rewardList;
		private CommonListViewCtrl rewardListCtrl = new CommonListViewCtrl ();
		private List<ItemStruct> rewardData;

		public override void Refresh (object arg)
		{
			// Expects the same list that Open passed to Show; an argument of any other type leaves
			// rewardData null.
			rewardData = arg as List<ItemStruct>;
			RefreshRewards ();
		}

		void RefreshRewards (){
			// The view and the controller are both cleared first, so a repeated Refresh replaces
			// the earlier rewards instead of appending to them.
			rewardList.Clear ();
			rewardListCtrl.Clear ();
			for (int i = 0; i < rewardData.Count; i++) {
				ItemDataCommon data = new ItemDataCommon (rewardData [i]);
				rewardListCtrl.Add (data);
			}
		}

		void OnClickClose(){
			CloseWindow ();
		}
	}
}
