/*
 * Wraps the Tower package's TowerView with fields for its rank button, close button and layer
 * list, bound by child position after FairyGUI constructs it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Tower
{
public class UI_TowerView : GComponent
{
    public GButton m_rankBtn;
    public GButton m_closeBtn;
    public GList m_layers;
	public const string URL = "ui://yy40o88ie4ig4";

	public static UI_TowerView CreateInstance()
	{
		return FairyILRObject.Cast<UI_TowerView>(UIPackage.CreateObject("Tower", "TowerView"));
	}

	public override void ConstructFromXML(XML xml)
	{
		base.ConstructFromXML(xml);

		// Children 0 to 2 are left unexposed; indices 3 to 5 must follow the layout order.
		m_rankBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
		m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
		m_layers = FairyILRObject.Cast<GList>(GetChildAt(5));
	}
}
}
