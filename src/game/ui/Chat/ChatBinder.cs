/*
 * Registers extension creators for eight items of the Chat package with FairyGUI's
 * UIObjectFactory. When an item with one of these URLs is built, the lambda's new instance, passed
 * through FairyILRObject.Collect, is used instead of a plain GComponent. Each class overrides
 * ConstructFromXML: the base call first builds the children and controllers from the package
 * layout, and only after it returns are they picked out by index and stored in public fields.
 * BindAll has to run before any of these items is created, because nested items such as UI_Content
 * and UI_PlayerTips inside UI_ChatView are built through the same factory.
 */
using XLua;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Chat
{
	public class ChatBinder
	{
		/// <summary>
		/// Each call keys a different URL, so their order among themselves does not matter; what
		/// matters is that all of them run before the package items are instantiated.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_ChatView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ChatView());
			});
			UIObjectFactory.SetPackageItemExtension(UI_InfoText.URL, () =>
			{
				return FairyILRObject.Collect(new UI_InfoText());
			});
			UIObjectFactory.SetPackageItemExtension(UI_PlayerTips.URL, () =>
			{
				return FairyILRObject.Collect(new UI_PlayerTips());
			});
			UIObjectFactory.SetPackageItemExtension(UI_MessageLittleBox.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MessageLittleBox());
			});
			UIObjectFactory.SetPackageItemExtension(UI_LittleChatItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_LittleChatItem());
			});
			UIObjectFactory.SetPackageItemExtension(UI_PrivatePlayer.URL, () =>
			{
				return FairyILRObject.Collect(new UI_PrivatePlayer());
			});
			UIObjectFactory.SetPackageItemExtension(UI_LanguageItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_LanguageItem());
			});
			UIObjectFactory.SetPackageItemExtension(UI_Content.URL, () =>
			{
				return FairyILRObject.Collect(new UI_Content());
			});
        }
    }
	/// <summary>
	/// Typed wrapper for the ChatView item: two controllers and thirteen children are bound, and
	/// the field order follows the child order in the layout.
	/// </summary>
	public class UI_ChatView : GComponent
	{
		public FairyGUI.Controller m_chatType;
		public FairyGUI.Controller m_isTip;
		public UI_Content m_context;
		public FairyGUI.GList m_worldChatList;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GList m_clubChatList;
		public FairyGUI.GList m_privateMessageList;
		public FairyGUI.GTextInput m_inputText;
		public FairyGUI.GButton m_sendBtn;
		public FairyGUI.GList m_privatePlayerList;
		public FairyGUI.GList m_systemStrList;
		public FairyGUI.GButton m_playerNameBtn;
		public UI_PlayerTips m_PlayerTips;
		public FairyGUI.GImage m_playerListred;
		public FairyGUI.GImage m_playerRed;

		/// <summary>
		/// This constant is the key BindAll registers; if it stops matching the package item's URL,
		/// the extension is never used for that item.
		/// </summary>
		public const string URL = "ui://hzgt27677twd0";

		/// <summary>
		/// Creates the item by package and component name rather than by URL; the result is this
		/// type only if BindAll has registered the extension beforehand, since
		/// UIPackage.CreateObject otherwise builds a plain component.
		/// </summary>
		public static UI_ChatView CreateInstance()
		{
            return FairyILRObject.Cast<UI_ChatView>(UIPackage.CreateObject("Chat", "ChatView"));

        }

		/// <summary>
		/// Children are fetched by their index in the layout, not by name, so inserting, deleting
		/// or reordering children in the editor shifts these indices and the casts would hit the
		/// wrong objects.
		/// </summary>
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_chatType = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
			m_isTip = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(1));
			// Children 0 to 5 are left unbound. Index 6 becomes a UI_Content only if that URL's
			// extension is registered, and the same holds for UI_PlayerTips at 17.
			m_context = FairyILRObject.Cast<UI_Content>(GetChildAt(6));
			m_worldChatList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(7));
			m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(8));
			m_clubChatList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(9));
			m_privateMessageList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(10));
			// Child 11 is skipped, so the input field sits at 12 even though it follows the
			// private message list at 10.
			m_inputText = FairyILRObject.Cast<FairyGUI.GTextInput>(GetChildAt(12));
			m_sendBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(13));
			m_privatePlayerList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(14));
			m_systemStrList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(15));
			m_playerNameBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(16));
			m_PlayerTips = FairyILRObject.Cast<UI_PlayerTips>(GetChildAt(17));
			m_playerListred = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(18));
			m_playerRed = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(19));
		}
	}
	public class UI_Content : GComponent
	{
		public FairyGUI.GLoader m_bg;

		public const string URL = "ui://hzgt2767ro2b5";

		public static UI_Content CreateInstance()
		{
            return FairyILRObject.Cast<UI_Content>(UIPackage.CreateObject("Chat", "Content"));

        }

		/// <summary>
		/// A single loader at child 0 is the only part bound.
		/// </summary>
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(0));
		}
	}
	/// <summary>
	/// Binds a text field and a graph at children 0 and 1, the first two entries of its layout.
	/// </summary>
	public class UI_InfoText : GComponent
	{
		public FairyGUI.GTextField m_content;
		public FairyGUI.GGraph m_functionBg;

		public const string URL = "ui://hzgt27677twd3";

		public static UI_InfoText CreateInstance()
		{
            return FairyILRObject.Cast<UI_InfoText>(UIPackage.CreateObject("Chat", "InfoText"));

        }

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_content = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(0));
			m_functionBg = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(1));
		}
	}
	public class UI_LanguageItem : GComponent
	{
		public FairyGUI.Controller m_isSelf;
		public FairyGUI.GGraph m_typeBg;
		public FairyGUI.GGraph m_bg;
		public FairyGUI.GRichTextField m_content;
		public FairyGUI.GRichTextField m_name;
		public FairyGUI.GRichTextField m_selfName;
		public FairyGUI.GGraph m_bg1;
		public FairyGUI.GRichTextField m_content1;
		public FairyGUI.GRichTextField m_typeName;
		public FairyGUI.GRichTextField m_content2;

		public const string URL = "ui://hzgt2767ro2b4";

		public static UI_LanguageItem CreateInstance()
		{
            return FairyILRObject.Cast<UI_LanguageItem>(UIPackage.CreateObject("Chat", "LanguageItem"));

        }

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller indices and child indices are counted separately, so index 0 is used both
			// for the m_isSelf controller and for m_typeBg.
			m_isSelf = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
			m_typeBg = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(0));
			m_bg = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(1));
			m_content = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(2));
			m_name = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(3));
			m_selfName = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(4));
			m_bg1 = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(5));
			m_content1 = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(6));
			m_typeName = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(7));
			m_content2 = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(8));
		}
	}
	/// <summary>
	/// Shares the field names and the first four child indices (0 to 3) of UI_LanguageItem, but
	/// m_typeName and m_content2 sit at 4 and 5 instead of 7 and 8, so the two item types cannot
	/// share one index map.
	/// </summary>
	public class UI_LittleChatItem : GComponent
	{
		public FairyGUI.Controller m_isSelf;
		public FairyGUI.GGraph m_typeBg;
		public FairyGUI.GGraph m_bg;
		public FairyGUI.GRichTextField m_content;
		public FairyGUI.GRichTextField m_name;
		public FairyGUI.GRichTextField m_typeName;
		public FairyGUI.GRichTextField m_content2;

		public const string URL = "ui://hzgt2767hlojb";

		public static UI_LittleChatItem CreateInstance()
		{
            return FairyILRObject.Cast<UI_LittleChatItem>(UIPackage.CreateObject("Chat", "LittleChatItem"));

        }

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isSelf = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
			m_typeBg = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(0));
			m_bg = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(1));
			m_content = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(2));
			m_name = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(3));
			m_typeName = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(4));
			m_content2 = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(5));
		}
	}
	public class UI_MessageLittleBox : GComponent
	{
		public FairyGUI.Controller m_isUnfold;
		public FairyGUI.GButton m_unfoldBtn;
		public FairyGUI.GButton m_messageBtn;
		public FairyGUI.GList m_messageList;

		public const string URL = "ui://hzgt2767hloja";

		public static UI_MessageLittleBox CreateInstance()
		{
            return FairyILRObject.Cast<UI_MessageLittleBox>(UIPackage.CreateObject("Chat", "MessageLittleBox"));

        }

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 is not bound; the two buttons and the list come from indices 1 to 3.
			m_isUnfold = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
			m_unfoldBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(1));
			m_messageBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(2));
			m_messageList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(3));
		}
	}
	public class UI_PlayerTips : GComponent
	{
		public FairyGUI.GGraph m_bg;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GLoader m_headIcon;
		public FairyGUI.GRichTextField m_name;
		public FairyGUI.GRichTextField m_playerLv;
		public FairyGUI.GButton m_sendChatBtn;

		public const string URL = "ui://hzgt2767gocr9";

		public static UI_PlayerTips CreateInstance()
		{
            return FairyILRObject.Cast<UI_PlayerTips>(UIPackage.CreateObject("Chat", "PlayerTips"));

        }

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(0));
			// Child 1, between the background and the close button, is skipped.
			m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(2));
			m_headIcon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(3));
			m_name = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(4));
			m_playerLv = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(5));
			m_sendChatBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(6));
		}
	}
	public class UI_PrivatePlayer : GComponent
	{
		public FairyGUI.GGraph m_bg0;
		public FairyGUI.GLoader m_selfHeadIcon;
		public FairyGUI.GRichTextField m_name;
		public FairyGUI.GButton m_chatBtn;
		public FairyGUI.GGraph m_bg;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GRichTextField m_content;

		public const string URL = "ui://hzgt2767ity86";

		public static UI_PrivatePlayer CreateInstance()
		{
            return FairyILRObject.Cast<UI_PrivatePlayer>(UIPackage.CreateObject("Chat", "PrivatePlayer"));

        }

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// All seven children 0 to 6 are bound in order, so any new child in the layout shifts
			// every later index.
			m_bg0 = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(0));
			m_selfHeadIcon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(1));
			m_name = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(2));
			m_chatBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(3));
			m_bg = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(4));
			m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(5));
			m_content = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(6));
		}
	}
}
