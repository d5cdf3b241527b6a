/*
 * Declares reusable FairyGUI components from the Common package, mostly buttons and popups, each
 * exposing a few named children. The factory must create each class for its URL. ConstructFromXML
 * first lets the base build the tree from the package XML, then casts selected children or
 * controllers into public fields by fixed index. Any edit to the layout's child order must be
 * matched here, or the casts throw or bind the wrong child.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_itemBtn : GButton
    {
        public UI_BagItem2 m_avatar;
        public GTextField m_rewardAmount;
        public const string URL = "ui://2euksgyipd841a";

        public static UI_itemBtn CreateInstance()
        {
            // The cast succeeds only when this URL has a registered extension; without one,
            // CreateObject builds a plain GButton.
            return (UI_itemBtn)UIPackage.CreateObject("Common", "itemBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The avatar child is cast to UI_BagItem2, which holds only if that nested item's URL
            // is also registered before this button is created.
            m_avatar = (UI_BagItem2)GetChildAt(0);
            m_rewardAmount = (GTextField)GetChildAt(1);
        }
    }
}

namespace game.ui.Common
{
    public class UI_level2PopupBg : GComponent
    {
        public GTextField m_title;
        public const string URL = "ui://2euksgyimfqw4w";

        public static UI_level2PopupBg CreateInstance()
        {
            return (UI_level2PopupBg)UIPackage.CreateObject("Common", "level2PopupBg");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 4 means the four children before the title, 0 to 3, are left unbound.
            m_title = (GTextField)GetChildAt(4);
        }
    }
}

namespace game.ui.Common
{
    public class UI_lookVideoBtn : GButton
    {
        public Controller m_isVideo;
        public GImage m_red;
        public const string URL = "ui://2euksgyi723qom";

        public static UI_lookVideoBtn CreateInstance()
        {
            return (UI_lookVideoBtn)UIPackage.CreateObject("Common", "lookVideoBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 1 is read; controller 0 is not exposed here.
            m_isVideo = (Controller)GetControllerAt(1);
            m_red = (GImage)GetChildAt(2);
        }
    }
}

namespace game.ui.Common
{
    public class UI_materialLackJumpPopup : GComponent
    {
        public GTextField m_name;
        public GTextField m_desc;
        public GList m_list;
        public const string URL = "ui://2euksgyidjnf54";

        public static UI_materialLackJumpPopup CreateInstance()
        {
            return (UI_materialLackJumpPopup)UIPackage.CreateObject("Common", "materialLackJumpPopup");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_name = (GTextField)GetChildAt(3);
            m_desc = (GTextField)GetChildAt(4);
            m_list = (GList)GetChildAt(5);
        }
    }
}

namespace game.ui.Common
{
    public class UI_outputWayItem : GComponent
    {
        public GTextField m_outPutWayText;
        /// <summary>
        /// The go target is typed GLoader, not GButton, so callers get loader members and GObject
        /// events such as onClick rather than button state.
        /// </summary>
        public GLoader m_goBtn;
        public const string URL = "ui://2euksgyixd543v";

        public static UI_outputWayItem CreateInstance()
        {
            return (UI_outputWayItem)UIPackage.CreateObject("Common", "outputWayItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_outPutWayText = (GTextField)GetChildAt(1);
            m_goBtn = (GLoader)GetChildAt(2);
        }
    }
}

namespace game.ui.Common
{
    public class UI_payBtn : GButton
    {
        public GImage m_red;
        public const string URL = "ui://2euksgyishwc4g";

        public static UI_payBtn CreateInstance()
        {
            return (UI_payBtn)UIPackage.CreateObject("Common", "payBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The red image is child 3; children 0 to 2 stay unbound.
            m_red = (GImage)GetChildAt(3);
        }
    }
}

namespace game.ui.Common
{
    public class UI_previewTreasureBox : GComponent
    {
        public GList m_prizeList;
        public const string URL = "ui://2euksgyixd543f";

        public static UI_previewTreasureBox CreateInstance()
        {
            return (UI_previewTreasureBox)UIPackage.CreateObject("Common", "previewTreasureBox");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only the prize list at child 2 is bound; other children are not exposed.
            m_prizeList = (GList)GetChildAt(2);
        }
    }
}

namespace game.ui.Common
{
    public class UI_settingBtn : GButton
    {
        public GImage m_selectBg;
        public const string URL = "ui://2euksgyixoeh6d";

        public static UI_settingBtn CreateInstance()
        {
            return (UI_settingBtn)UIPackage.CreateObject("Common", "settingBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The select background is the first child, so it draws beneath the button's later
            // children.
            m_selectBg = (GImage)GetChildAt(0);
        }
    }
}

namespace game.ui.Common
{
    public class UI_starBtn : GButton
    {
        public GMovieClip m_clip;
        public const string URL = "ui://2euksgyiszxl5q";

        public static UI_starBtn CreateInstance()
        {
            return (UI_starBtn)UIPackage.CreateObject("Common", "starBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Typed GMovieClip, so frame playback members such as playing and frame are available
            // on it.
            m_clip = (GMovieClip)GetChildAt(2);
        }
    }
}

namespace game.ui.Common
{
    public class UI_tabBtn : GButton
    {
        public GImage m_red;
        public const string URL = "ui://2euksgyihf7f5o";

        public static UI_tabBtn CreateInstance()
        {
            return (UI_tabBtn)UIPackage.CreateObject("Common", "tabBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Uses the same child index as UI_payBtn's red image, though the two classes are bound
            // separately to different URLs.
            m_red = (GImage)GetChildAt(3);
        }
    }
}
