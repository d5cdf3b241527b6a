/*
 * Makes FairyGUI build the package item at URL as UI_AreanStageTipsView, then fills typed fields
 * for its controller and children from the built display list. BindAll must run before the item is
 * created, or FairyGUI builds a plain GComponent and these fields stay unset.
 */
using FairyGUI;
using UnityEngine;
using ILRuntime.Runtime.Intepreter;
using XLua;
namespace game.ui.AreanStageTips
{
    public class AreanStageTipsBinder
    {
	static public void BindAll()
	{
	           FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_AreanStageTipsView.URL, () => {
                return FairyILRObject.Collect(new UI_AreanStageTipsView());
            });
	}
    }

public class UI_AreanStageTipsView : GComponent
    {
        		public FairyGUI.Controller m_stageType;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GButton m_confirmBtn;
		public FairyGUI.GTextField m_stageText;
		public FairyGUI.GLoader m_stageIcon;
		public const string URL = "ui://du8ajc7znc7r0";

        public static UI_AreanStageTipsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_AreanStageTipsView>(UIPackage.CreateObject("AreanStageTips", "AreanStageTipsView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
			// Controller and child indices are separate sequences, and each must match the
			// published package order; skipped child numbers are children with no field.
			m_stageType = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(0));
			m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(2));
			m_title = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(4));
			m_confirmBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(7));
			m_stageText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(8));
			m_stageIcon = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(9));
        }
    }
}
