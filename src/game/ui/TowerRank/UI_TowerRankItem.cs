/*
 * Exposes one row of the TowerRank list: a rank shown either as a loader or as text, plus the
 * player's avatar, name, layer and pass time. The fields are bound by child position after
 * construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TowerRank
{
public class UI_TowerRankItem : GComponent
{
    /// <summary>
    /// Unlike the view's own avatar, which is a GLoader, this row's avatar is a GImage.
    /// </summary>
    public GLoader m_specialRankNum;
    public GImage m_playerAvatar;
    public GTextField m_playerName;
    public GTextField m_playerLayer;
    public GTextField m_playerPassTime;
    public GTextField m_rankNum;
	public const string URL = "ui://6r8o3127gox27";

	public static UI_TowerRankItem CreateInstance()
	{
		return FairyILRObject.Cast<UI_TowerRankItem>(UIPackage.CreateObject("TowerRank", "TowerRankItem"));
	}

	public override void ConstructFromXML(XML xml)
	{
		base.ConstructFromXML(xml);

		// Children 0 and 2 have no field; indices 1 and 3 to 7 must match the package layout.
		m_specialRankNum = FairyILRObject.Cast<GLoader>(GetChildAt(1));
		m_playerAvatar = FairyILRObject.Cast<GImage>(GetChildAt(3));
		m_playerName = FairyILRObject.Cast<GTextField>(GetChildAt(4));
		m_playerLayer = FairyILRObject.Cast<GTextField>(GetChildAt(5));
		m_playerPassTime = FairyILRObject.Cast<GTextField>(GetChildAt(6));
		m_rankNum = FairyILRObject.Cast<GTextField>(GetChildAt(7));
	}
}
}
