/*
 * A typed wrapper for the World package's LittleChatItem component. CreateInstance builds it from
 * the package. FairyGUI's construction then runs ConstructFromXML, which stores one controller and
 * six children in fields by display-list index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.World
{
	public partial class UI_LittleChatItem : GComponent
	{
		public Controller m_isSystem;
		public GGraph m_typeBg;
		public GGraph m_bg;
		public GRichTextField m_content;
		public GRichTextField m_name;
		public GRichTextField m_typeName;
		public GRichTextField m_content2;
		public const string URL = "ui://yqgrwex9wh773c";

		public static UI_LittleChatItem CreateInstance()
		{
			// The cast works only if this class is registered as the extension for URL; otherwise
			// the package returns a plain component and the cast throws.
			return (UI_LittleChatItem)UIPackage.CreateObject("World", "LittleChatItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call must come first, because it creates the controllers and children that
			// the lookups below read.
			base.ConstructFromXML(xml);

			m_isSystem = GetControllerAt(0);
			m_typeBg = (GGraph)GetChildAt(0);
			m_bg = (GGraph)GetChildAt(1);
			m_content = (GRichTextField)GetChildAt(2);
			m_name = (GRichTextField)GetChildAt(3);
			m_typeName = (GRichTextField)GetChildAt(4);
			m_content2 = (GRichTextField)GetChildAt(5);
		}
	}
}
