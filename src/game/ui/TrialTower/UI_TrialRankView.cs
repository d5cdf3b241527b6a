/*
 * Binds the TrialTower rank view's tab controller, its two UI_RankTabBtn tabs, rank list, self
 * entry and ticket widgets to fields, reading children by position. The bindings run after the
 * base call creates the children. Typing the tabs as UI_RankTabBtn depends on that item's URL
 * being registered before this view is created.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TrialTower
{
public class UI_TrialRankView : GComponent
{
    public Controller m_c_moduleTab;
    public GTextField m_time;
    public UI_RankTabBtn m_simpleTabBtn;
    public UI_RankTabBtn m_dareTabBtn;
    public GList m_rankList;
    /// <summary>
    /// Typed only as a plain GComponent, so any row-specific children must be fetched from it
    /// separately.
    /// </summary>
    public GComponent m_selfItem;
    public GButton m_closeBtn;
    public GTextField m_remainBuyTimes;
    public GTextField m_ticketCount;
    public GButton m_addBtn;
	public const string URL = "ui://ycahkb0ai5321g";

	public static UI_TrialRankView CreateInstance()
	{
		return FairyILRObject.Cast<UI_TrialRankView>(UIPackage.CreateObject("TrialTower", "TrialRankView"));
	}

	public override void ConstructFromXML(XML xml)
	{
		base.ConstructFromXML(xml);

		// Controller index 0 is counted among controllers, separately from child indices.
		m_c_moduleTab = FairyILRObject.Cast<Controller>(GetControllerAt(0));
		// Children 0 to 10, 17 and 18 have no field. The exposed ones are 11 to 16 and 19 to 21,
		// which must match the layout order.
		m_time = FairyILRObject.Cast<GTextField>(GetChildAt(11));
		m_simpleTabBtn = FairyILRObject.Cast<UI_RankTabBtn>(GetChildAt(12));
		m_dareTabBtn = FairyILRObject.Cast<UI_RankTabBtn>(GetChildAt(13));
		m_rankList = FairyILRObject.Cast<GList>(GetChildAt(14));
		m_selfItem = FairyILRObject.Cast<GComponent>(GetChildAt(15));
		m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(16));
		m_remainBuyTimes = FairyILRObject.Cast<GTextField>(GetChildAt(19));
		m_ticketCount = FairyILRObject.Cast<GTextField>(GetChildAt(20));
		m_addBtn = FairyILRObject.Cast<GButton>(GetChildAt(21));
	}
}
}
