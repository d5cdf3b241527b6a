/*
 * Binds the TowerRank view's close button, its ranking list and the current player's own row, all
 * by child position. The bindings run once FairyGUI has built the children in the base call.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TowerRank
{
public class UI_TowerRankView : GComponent
{
    public GButton m_closeBtn;
    public GList m_list;
    public GTextField m_myName;
    public GTextField m_myRank;
    public GTextField m_myLayer;
    public GTextField m_myPassTime;
    public GLoader m_myAvatar;
	/// <summary>
	/// The key TowerRankBinder registers, which lets CreateInstance return this class.
	/// </summary>
	public const string URL = "ui://6r8o3127e4ig0";

	public static UI_TowerRankView CreateInstance()
	{
		return FairyILRObject.Cast<UI_TowerRankView>(UIPackage.CreateObject("TowerRank", "TowerRankView"));
	}

	public override void ConstructFromXML(XML xml)
	{
		base.ConstructFromXML(xml);

		// Only 1, 8 and 12 to 16 are exposed. The current player's name, rank, layer, pass time
		// and avatar take the consecutive indices 12 to 16, so inserting a child there shifts all
		// five.
		m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
		m_list = FairyILRObject.Cast<GList>(GetChildAt(8));
		m_myName = FairyILRObject.Cast<GTextField>(GetChildAt(12));
		m_myRank = FairyILRObject.Cast<GTextField>(GetChildAt(13));
		m_myLayer = FairyILRObject.Cast<GTextField>(GetChildAt(14));
		m_myPassTime = FairyILRObject.Cast<GTextField>(GetChildAt(15));
		m_myAvatar = FairyILRObject.Cast<GLoader>(GetChildAt(16));
	}
}
}
