/*
 * Registers the SkillInfo package's two components and defines the skill detail view, which has
 * two slots numbered 0 and 1, each with a name, a description and an icon, plus a list. Any
 * UI_skillInfo created from its URL after BindAll comes back typed, and that includes list entries
 * if the list builds items from that URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace game.ui.SkillInfo
{
	public class SkillInfoBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_SkillInfoView.URL, () => { return FairyILRObject.Collect(new UI_SkillInfoView()); });
			UIObjectFactory.SetPackageItemExtension(UI_skillInfo.URL, () => { return FairyILRObject.Collect(new UI_skillInfo()); });
		}
	}

	public class UI_SkillInfoView : GComponent
	{
		public GTextField m_skillName0;
		public GTextField m_skillDescribe0;
		public GLoader m_skillIcon0;
		public GLoader m_skillIcon1;
		public GTextField m_skillName1;
		public GTextField m_skillDescribe1;
		public GList m_skillList;
		public const string URL = "ui://wg8t9za1t3fr0";

		public static UI_SkillInfoView CreateInstance()
		{
			return FairyILRObject.Cast<UI_SkillInfoView>(UIPackage.CreateObject("SkillInfo", "SkillInfoView"));
		}
		
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			
			// The two slots are laid out differently: slot 0 has its texts at 7 and 8 and its icon
			// at 13, while slot 1 has its icon at 14 and its texts at 15 and 16. Children 0 to 6
			// and 9 to 12 are left unbound.
			m_skillName0 = FairyILRObject.Cast<GTextField>(GetChildAt(7));
			m_skillDescribe0 = FairyILRObject.Cast<GTextField>(GetChildAt(8));
			m_skillIcon0 = FairyILRObject.Cast<GLoader>(GetChildAt(13));
			m_skillIcon1 = FairyILRObject.Cast<GLoader>(GetChildAt(14));
			m_skillName1 = FairyILRObject.Cast<GTextField>(GetChildAt(15));
			m_skillDescribe1 = FairyILRObject.Cast<GTextField>(GetChildAt(16));
			m_skillList = FairyILRObject.Cast<GList>(GetChildAt(17));
		}
	}
}
