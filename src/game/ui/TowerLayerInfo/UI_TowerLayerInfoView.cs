/*
 * Binds the TowerLayerInfo view's controller and children to fields once FairyGUI constructs it
 * from package data. Three of the fields hold nested UI_LayerInfoItem components. Those casts rely
 * on TowerLayerInfoBinder.BindAll having registered that item's URL before this view is built.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TowerLayerInfo
{
public class UI_TowerLayerInfoView : GComponent
{
    public Controller m_haveContent;
    public GButton m_closeBtn;
    public GList m_rewardList;
    public GImage m_isGot;
    public UI_LayerInfoItem m_firstPass;
    public UI_LayerInfoItem m_cheapPass;
    public UI_LayerInfoItem m_leastRoundPass;
    public GGroup m_content;
    public GGroup m_noContent;
	public const string URL = "ui://6d6mgb4agox22";

	public static UI_TowerLayerInfoView CreateInstance()
	{
		return FairyILRObject.Cast<UI_TowerLayerInfoView>(UIPackage.CreateObject("TowerLayerInfo", "TowerLayerInfoView"));
	}

	public override void ConstructFromXML(XML xml)
	{
		base.ConstructFromXML(xml);

		// Controllers are indexed apart from children, so index 0 here is the view's first
		// controller, not child 0.
		m_haveContent = FairyILRObject.Cast<Controller>(GetControllerAt(0));
		m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
		m_rewardList = FairyILRObject.Cast<GList>(GetChildAt(7));
		m_isGot = FairyILRObject.Cast<GImage>(GetChildAt(8));
		// Children 15, 16 and 17 are three separate instances of the same LayerInfoItem, each
		// bound to its own field.
		m_firstPass = FairyILRObject.Cast<UI_LayerInfoItem>(GetChildAt(15));
		m_cheapPass = FairyILRObject.Cast<UI_LayerInfoItem>(GetChildAt(16));
		m_leastRoundPass = FairyILRObject.Cast<UI_LayerInfoItem>(GetChildAt(17));
		// The two groups sit at 18 and 21, after the children they gather; indices in between have
		// no field.
		m_content = FairyILRObject.Cast<GGroup>(GetChildAt(18));
		m_noContent = FairyILRObject.Cast<GGroup>(GetChildAt(21));
	}
}
}
