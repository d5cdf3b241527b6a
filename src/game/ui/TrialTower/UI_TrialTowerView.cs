/*
 * Binds the TrialTower main view's state controller, two lists, ticket display, navigation buttons
 * and tips overlay to fields. Each is read by its child position right after the base call builds
 * the children. The tips mask, background and text are separate children, and the group that
 * gathers them comes after them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TrialTower
{
public class UI_TrialTowerView : GComponent
{
    public Controller m_c_state;
    public GList m_towerList;
    public GTextField m_remainBuyTimes;
    public GTextField m_ticketCount;
    /// <summary>
    /// Although its name ends in Btn, this is a GLoader, so any click handling must be attached to
    /// the loader itself rather than through button APIs.
    /// </summary>
    public GLoader m_detailBtn;
    public GButton m_addBtn;
    public GButton m_modeBtn;
    public GList m_TrailList;
    public GButton m_TrialCourseBtn;
    public GButton m_TrialRankBtn;
    public GButton m_tipsBtn;
    public GButton m_closeBtn;
    public GGraph m_tipsMask;
    public GImage m_tipsBg;
    public GTextField m_tips;
    public GGroup m_tipsGroup;
	public const string URL = "ui://ycahkb0atbt40";

	public static UI_TrialTowerView CreateInstance()
	{
		return FairyILRObject.Cast<UI_TrialTowerView>(UIPackage.CreateObject("TrialTower", "TrialTowerView"));
	}

	public override void ConstructFromXML(XML xml)
	{
		base.ConstructFromXML(xml);

		// The first controller, indexed separately from children.
		m_c_state = FairyILRObject.Cast<Controller>(GetControllerAt(0));
		// Children 0 and 2 to 4 and 7 to 8 are unexposed; every other index from 1 to 20 maps to a
		// field below.
		m_towerList = FairyILRObject.Cast<GList>(GetChildAt(1));
		m_remainBuyTimes = FairyILRObject.Cast<GTextField>(GetChildAt(5));
		m_ticketCount = FairyILRObject.Cast<GTextField>(GetChildAt(6));
		m_detailBtn = FairyILRObject.Cast<GLoader>(GetChildAt(9));
		m_addBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
		m_modeBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
		// The field name keeps its spelling, m_TrailList, distinct from m_towerList at child 1.
		m_TrailList = FairyILRObject.Cast<GList>(GetChildAt(12));
		m_TrialCourseBtn = FairyILRObject.Cast<GButton>(GetChildAt(13));
		m_TrialRankBtn = FairyILRObject.Cast<GButton>(GetChildAt(14));
		m_tipsBtn = FairyILRObject.Cast<GButton>(GetChildAt(15));
		m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(16));
		// The tips widgets occupy 17 to 19, with their group at 20 right after them. Moving any of
		// them in the layout changes all four bindings.
		m_tipsMask = FairyILRObject.Cast<GGraph>(GetChildAt(17));
		m_tipsBg = FairyILRObject.Cast<GImage>(GetChildAt(18));
		m_tips = FairyILRObject.Cast<GTextField>(GetChildAt(19));
		m_tipsGroup = FairyILRObject.Cast<GGroup>(GetChildAt(20));
	}
}
}
