/*
 * Binds the CheckpointInfoPopupView item to a typed component. After the base layout is read,
 * ConstructFromXML stores a controller, a close button, a reward list, an image, a content list
 * and a group by index. CreateInstance builds it by package and item name.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;
using UnityEngine;

namespace game.ui.CheckpointInfoPopup
{
	public class UI_CheckpointInfoPopupView : GComponent
	{
		public FairyGUI.Controller m_haveContent;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GList m_rewardList;
		public FairyGUI.GImage m_isGot;
		public FairyGUI.GList m_content;
		public FairyGUI.GGroup m_noContent;

		public const string URL = "ui://9qwtbr5jsla40";

		public static UI_CheckpointInfoPopupView CreateInstance()
		{
            return FairyILRObject.Cast<UI_CheckpointInfoPopupView>(UIPackage.CreateObject("CheckpointInfoPopup", "CheckpointInfoPopupView"));

        }

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_haveContent = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
			// Only children 1, 7, 8, 9 and 13 are bound; the rest keep no field.
			m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(1));
			m_rewardList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(7));
			m_isGot = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(8));
			m_content = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(9));
			m_noContent = FairyILRObject.Cast<FairyGUI.GGroup>(GetChildAt(13));
		}
	}
}
