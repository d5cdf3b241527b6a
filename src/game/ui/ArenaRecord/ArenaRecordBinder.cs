/*
 * Registers FairyGUI extensions for the ArenaRecord view and its record row, so each package item
 * is created as its typed subclass. It then binds controls by index once the base component has
 * built its children. BindAll must run before either item is created.
 */
using FairyGUI;
using UnityEngine;
using ILRuntime.Runtime.Intepreter;
using XLua;
namespace game.ui.ArenaRecord
{
    public class ArenaRecordBinder
    {
	static public void BindAll()
	{
	           FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ArenaRecordView.URL, () => {
                return FairyILRObject.Collect(new UI_ArenaRecordView());
            });FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_RecordItem.URL, () => {
                return FairyILRObject.Collect(new UI_RecordItem());
            });
	}
    }

public class UI_ArenaRecordView : GComponent
    {
        		public FairyGUI.GList m_resultList;
		public FairyGUI.GButton m_closeBtn;
		/// <summary>
		/// FairyGUI matches this against the package item URL, while CreateInstance below looks the
		/// item up by package and item name instead.
		/// </summary>
		public const string URL = "ui://lbf9s7e379320";

        public static UI_ArenaRecordView CreateInstance()
        {
            return FairyILRObject.Cast<UI_ArenaRecordView>(UIPackage.CreateObject("ArenaRecord", "ArenaRecordView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
			// Only children 6 and 7 are bound; the first six children have no field.
			m_resultList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(6));
			m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(7));
        }
    }

public class UI_RecordItem : GComponent
    {
        		public FairyGUI.Controller m_result;
		public FairyGUI.Controller m_resultType;
		public FairyGUI.GTextField m_playerName;
		public FairyGUI.GTextField m_integrationText;
		public FairyGUI.GLoader m_integrationState;
		public FairyGUI.GButton m_recordBtn;
		public FairyGUI.GTextField m_timeText;
		public FairyGUI.GLoader m_resultIcon;
		public FairyGUI.GLoader m_resultTypeIcon;
		public FairyGUI.GComponent m_playerIcon;
		public const string URL = "ui://lbf9s7e3pyiff";

        public static UI_RecordItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_RecordItem>(UIPackage.CreateObject("ArenaRecord", "RecordItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            
			// Controllers 0 and 1 are bound separately from the children. The bound child indices
			// run from 1 to 9, with child 0 and child 4 skipped.
			m_result = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(0));
			m_resultType = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(1));
			m_playerName = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(1));
			m_integrationText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(2));
			m_integrationState = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(3));
			m_recordBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(5));
			m_timeText = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(6));
			m_resultIcon = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(7));
			m_resultTypeIcon = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(8));
			// The player icon is bound as a plain GComponent, so any parts inside it must be
			// fetched by the caller.
			m_playerIcon = FairyILRObject.Cast<FairyGUI.GComponent>(this.GetChildAt(9));
        }
    }
}
