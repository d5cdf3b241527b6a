/*
 * Exposes four children of the TowerLayerInfo package's LayerInfoItem, which UI_TowerLayerInfoView
 * uses for three of its entries.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TowerLayerInfo
{
public class UI_LayerInfoItem : GComponent
{
    public GButton m_recordBtn;
    public GTextField m_playerName;
    public GTextField m_playerFightingPower;
    public GLoader m_avatar;
	/// <summary>
	/// This URL is the key that TowerLayerInfoBinder registers, so the view's nested entries can be
	/// cast to this class.
	/// </summary>
	public const string URL = "ui://6d6mgb4agox27";

	public static UI_LayerInfoItem CreateInstance()
	{
		return FairyILRObject.Cast<UI_LayerInfoItem>(UIPackage.CreateObject("TowerLayerInfo", "LayerInfoItem"));
	}

	public override void ConstructFromXML(XML xml)
	{
		base.ConstructFromXML(xml);

		// Children 0, 1, 3 and 6 have no field; the indices used here must stay in step with the
		// package layout.
		m_recordBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
		m_playerName = FairyILRObject.Cast<GTextField>(GetChildAt(4));
		m_playerFightingPower = FairyILRObject.Cast<GTextField>(GetChildAt(5));
		m_avatar = FairyILRObject.Cast<GLoader>(GetChildAt(7));
	}
}
}
