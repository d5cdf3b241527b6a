/*
 * Gives typed access to the children of the Tower package's Item component, filled in once
 * FairyGUI builds the component from package data.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Tower
{
public class UI_Item : GComponent
{
    public GTextField m_title;
    public GButton m_checkpointInfoBtn;
    public GList m_heros;
    public GButton m_challengBtn;
    public GLoader m_mask;
	public const string URL = "ui://yy40o88ie4igc";

	/// <summary>
	/// Creating by package and item name only yields this class if TowerBinder.BindAll has already
	/// registered URL.
	/// </summary>
	public static UI_Item CreateInstance()
	{
		return FairyILRObject.Cast<UI_Item>(UIPackage.CreateObject("Tower", "Item"));
	}

	public override void ConstructFromXML(XML xml)
	{
		base.ConstructFromXML(xml);

		// The base call must come first because it creates the children. Each index is a position
		// in the package layout, so reordering children there shifts every field.
		m_title = FairyILRObject.Cast<GTextField>(GetChildAt(0));
		m_checkpointInfoBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
		m_heros = FairyILRObject.Cast<GList>(GetChildAt(2));
		m_challengBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
		m_mask = FairyILRObject.Cast<GLoader>(GetChildAt(4));
	}
}
}
