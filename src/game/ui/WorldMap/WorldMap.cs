/*
 * Binds the parts of the views in FairyGUI's "WorldMap" package to typed C# classes, so other code
 * can reach them by field instead of by index. Each class has a URL constant and a CreateInstance
 * factory. The factory asks UIPackage.CreateObject for the resource by package and item name and
 * passes the result through FairyILRObject.Cast. Each class also overrides ConstructFromXML, which
 * fills its public fields after the base class has built the children and controllers. The views
 * nest: UI_NewWorldMapView holds a UI_WorldMap, which holds a UI_MapContent with one hundred
 * UI_MapBtn fields. Every field depends on the child or controller sitting at a fixed index, so
 * reordering items in the package layout changes what each field refers to.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.WorldMap
{
    /// <summary>
    /// Container of one hundred map buttons, each in its own field named m_101 through m_200. The
    /// fields are declared in child index order, not numeric order, so a field's number says
    /// nothing about where its button sits in the display list.
    /// </summary>
    public class UI_MapContent : GComponent
    {
        public UI_MapBtn m_191;
        public UI_MapBtn m_193;
        public UI_MapBtn m_194;
        public UI_MapBtn m_192;
        public UI_MapBtn m_196;
        public UI_MapBtn m_195;
        public UI_MapBtn m_175;
        public UI_MapBtn m_176;
        public UI_MapBtn m_174;
        public UI_MapBtn m_177;
        public UI_MapBtn m_173;
        public UI_MapBtn m_178;
        public UI_MapBtn m_179;
        public UI_MapBtn m_171;
        public UI_MapBtn m_172;
        public UI_MapBtn m_180;
        public UI_MapBtn m_164;
        public UI_MapBtn m_163;
        public UI_MapBtn m_170;
        public UI_MapBtn m_165;
        public UI_MapBtn m_166;
        public UI_MapBtn m_169;
        public UI_MapBtn m_161;
        public UI_MapBtn m_162;
        public UI_MapBtn m_167;
        public UI_MapBtn m_168;
        public UI_MapBtn m_156;
        public UI_MapBtn m_155;
        public UI_MapBtn m_157;
        public UI_MapBtn m_154;
        public UI_MapBtn m_158;
        public UI_MapBtn m_159;
        public UI_MapBtn m_149;
        public UI_MapBtn m_148;
        public UI_MapBtn m_141;
        public UI_MapBtn m_142;
        public UI_MapBtn m_147;
        public UI_MapBtn m_150;
        public UI_MapBtn m_145;
        public UI_MapBtn m_143;
        public UI_MapBtn m_146;
        public UI_MapBtn m_144;
        public UI_MapBtn m_151;
        public UI_MapBtn m_152;
        public UI_MapBtn m_160;
        public UI_MapBtn m_153;
        public UI_MapBtn m_136;
        public UI_MapBtn m_139;
        public UI_MapBtn m_140;
        public UI_MapBtn m_135;
        public UI_MapBtn m_133;
        public UI_MapBtn m_134;
        public UI_MapBtn m_138;
        public UI_MapBtn m_137;
        public UI_MapBtn m_131;
        public UI_MapBtn m_132;
        public UI_MapBtn m_128;
        public UI_MapBtn m_129;
        public UI_MapBtn m_130;
        public UI_MapBtn m_125;
        public UI_MapBtn m_126;
        public UI_MapBtn m_127;
        public UI_MapBtn m_123;
        public UI_MapBtn m_124;
        public UI_MapBtn m_121;
        public UI_MapBtn m_122;
        public UI_MapBtn m_120;
        public UI_MapBtn m_111;
        public UI_MapBtn m_112;
        public UI_MapBtn m_119;
        public UI_MapBtn m_118;
        public UI_MapBtn m_113;
        public UI_MapBtn m_115;
        public UI_MapBtn m_114;
        public UI_MapBtn m_116;
        public UI_MapBtn m_117;
        public UI_MapBtn m_110;
        public UI_MapBtn m_109;
        public UI_MapBtn m_108;
        public UI_MapBtn m_107;
        public UI_MapBtn m_106;
        public UI_MapBtn m_105;
        public UI_MapBtn m_104;
        public UI_MapBtn m_103;
        public UI_MapBtn m_102;
        public UI_MapBtn m_101;
        public UI_MapBtn m_181;
        public UI_MapBtn m_187;
        public UI_MapBtn m_186;
        public UI_MapBtn m_190;
        public UI_MapBtn m_182;
        public UI_MapBtn m_188;
        public UI_MapBtn m_197;
        public UI_MapBtn m_198;
        public UI_MapBtn m_183;
        public UI_MapBtn m_184;
        public UI_MapBtn m_185;
        public UI_MapBtn m_189;
        public UI_MapBtn m_199;
        public UI_MapBtn m_200;
        public const string URL = "ui://eti03howx2fcdy";

        /// <summary>
        /// Looks the component up by package and item name rather than by URL, so the "WorldMap"
        /// package must already be added to UIPackage for "MapContent" to be found.
        /// </summary>
        public static UI_MapContent CreateInstance()
        {
            return FairyILRObject.Cast<UI_MapContent>(UIPackage.CreateObject("WorldMap", "MapContent"));
        }

        /// <summary>
        /// FairyGUI calls this while building the component from its package description. The
        /// fields stay unset until it has run, so they should only be read on instances built this
        /// way.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            // Must run first: the base call creates the children that the GetChildAt calls below
            // read, so moving any binding above it would find no children.
            base.ConstructFromXML(xml);

            // Indices 0 to 99 are bound one to one with no gaps, so the component needs at least
            // one hundred children in this order. For example, index 0 yields m_191 and index 85
            // yields m_101.
            m_191 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(0));
            m_193 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(1));
            m_194 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(2));
            m_192 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(3));
            m_196 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(4));
            m_195 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(5));
            m_175 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(6));
            m_176 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(7));
            m_174 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(8));
            m_177 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(9));
            m_173 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(10));
            m_178 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(11));
            m_179 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(12));
            m_171 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(13));
            m_172 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(14));
            m_180 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(15));
            m_164 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(16));
            m_163 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(17));
            m_170 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(18));
            m_165 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(19));
            m_166 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(20));
            m_169 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(21));
            m_161 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(22));
            m_162 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(23));
            m_167 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(24));
            m_168 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(25));
            m_156 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(26));
            m_155 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(27));
            m_157 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(28));
            m_154 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(29));
            m_158 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(30));
            m_159 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(31));
            m_149 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(32));
            m_148 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(33));
            m_141 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(34));
            m_142 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(35));
            m_147 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(36));
            m_150 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(37));
            m_145 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(38));
            m_143 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(39));
            m_146 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(40));
            m_144 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(41));
            m_151 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(42));
            m_152 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(43));
            m_160 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(44));
            m_153 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(45));
            m_136 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(46));
            m_139 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(47));
            m_140 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(48));
            m_135 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(49));
            m_133 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(50));
            m_134 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(51));
            m_138 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(52));
            m_137 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(53));
            m_131 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(54));
            m_132 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(55));
            m_128 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(56));
            m_129 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(57));
            m_130 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(58));
            m_125 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(59));
            m_126 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(60));
            m_127 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(61));
            m_123 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(62));
            m_124 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(63));
            m_121 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(64));
            m_122 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(65));
            m_120 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(66));
            m_111 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(67));
            m_112 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(68));
            m_119 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(69));
            m_118 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(70));
            m_113 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(71));
            m_115 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(72));
            m_114 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(73));
            m_116 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(74));
            m_117 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(75));
            m_110 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(76));
            m_109 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(77));
            m_108 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(78));
            m_107 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(79));
            m_106 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(80));
            m_105 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(81));
            m_104 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(82));
            m_103 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(83));
            m_102 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(84));
            m_101 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(85));
            // Indices 86 to 99 bind the names between m_181 and m_200 that were not bound at
            // indices 0 to 5. Together they cover all twenty names in that range exactly once.
            m_181 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(86));
            m_187 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(87));
            m_186 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(88));
            m_190 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(89));
            m_182 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(90));
            m_188 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(91));
            m_197 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(92));
            m_198 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(93));
            m_183 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(94));
            m_184 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(95));
            m_185 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(96));
            m_189 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(97));
            m_199 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(98));
            m_200 = FairyILRObject.Cast<UI_MapBtn>(GetChildAt(99));
        }
    }

    /// <summary>
    /// Panel with one controller and two text fields; the same pattern of factory plus index
    /// binding applies.
    /// </summary>
    public class UI_MapInfo : GComponent
    {
        public Controller m_c_state;
        public GTextField m_mapName;
        public GTextField m_playerName;
        public const string URL = "ui://eti03howx2fcdz";

        public static UI_MapInfo CreateInstance()
        {
            return FairyILRObject.Cast<UI_MapInfo>(UIPackage.CreateObject("WorldMap", "MapInfo"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Binds controller index 0 and children 2 and 3. Children 0 and 1 get no field, so
            // inserting anything before the name fields shifts both bindings.
            m_c_state = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_mapName = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_playerName = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }

    /// <summary>
    /// Derives from GButton rather than GComponent, so it gets FairyGUI's button behaviour; its
    /// only bound part is the image at child index 0.
    /// </summary>
    public class UI_MapMask : GButton
    {
        public GImage m_mask;
        public const string URL = "ui://eti03howhi8chz";

        public static UI_MapMask CreateInstance()
        {
            return FairyILRObject.Cast<UI_MapMask>(UIPackage.CreateObject("WorldMap", "MapMask"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_mask = FairyILRObject.Cast<GImage>(GetChildAt(0));
        }
    }

    /// <summary>
    /// Top-level map screen: a controller, the UI_WorldMap child and seven buttons, all bound by
    /// fixed position.
    /// </summary>
    public class UI_NewWorldMapView : GComponent
    {
        public Controller m_c_state;
        public UI_WorldMap m_WorldMaps;
        public GButton m_closeBtn;
        public GButton m_myOccupyBtn;
        public GButton m_noneOccupyBtn;
        public GButton m_hideOccupyInfo;
        public GButton m_occupyQueryBtn;
        public GButton m_forceRankBtn;
        public GButton m_lastLevelBtn;
        public const string URL = "ui://eti03howx2fca4";

        public static UI_NewWorldMapView CreateInstance()
        {
            return FairyILRObject.Cast<UI_NewWorldMapView>(UIPackage.CreateObject("WorldMap", "NewWorldMapView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The controller is read by position, so it must stay the first controller defined on
            // this component.
            m_c_state = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Typed as UI_WorldMap, so callers reach single map buttons from this view through
            // m_WorldMaps.m_content. Children 0 and 2 are left unbound.
            m_WorldMaps = FairyILRObject.Cast<UI_WorldMap>(GetChildAt(1));
            // The seven buttons fill child indices 3 through 9 in order; adding a child in that
            // range rebinds every later button.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
            m_myOccupyBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
            m_noneOccupyBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_hideOccupyInfo = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_occupyQueryBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
            m_forceRankBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_lastLevelBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
        }
    }

    /// <summary>
    /// List row with the controller at index 0 and four children at indices 1 to 4; child 0 gets no
    /// field.
    /// </summary>
    public class UI_PlayerItem : GComponent
    {
        public Controller m_isEnemy;
        public GTextField m_playerName;
        public GButton m_plunderBtn;
        public GRichTextField m_escortStatus;
        public GImage m_enemyImg;
        public const string URL = "ui://eti03howhljvn";

        public static UI_PlayerItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_PlayerItem>(UIPackage.CreateObject("WorldMap", "PlayerItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isEnemy = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_playerName = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_plunderBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
            // Typed as GRichTextField rather than GTextField like the name, so its text can carry
            // FairyGUI rich-text markup.
            m_escortStatus = FairyILRObject.Cast<GRichTextField>(GetChildAt(3));
            m_enemyImg = FairyILRObject.Cast<GImage>(GetChildAt(4));
        }
    }

    /// <summary>
    /// Wraps a single GGraph at child index 0, a shape that FairyGUI draws itself rather than an
    /// image asset.
    /// </summary>
    public class UI_Point : GComponent
    {
        public GGraph m_img;
        public const string URL = "ui://eti03howhljvp";

        public static UI_Point CreateInstance()
        {
            return FairyILRObject.Cast<UI_Point>(UIPackage.CreateObject("WorldMap", "Point"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_img = FairyILRObject.Cast<GGraph>(GetChildAt(0));
        }
    }

    /// <summary>
    /// Button with two extra parts bound at child indices 3 and 4; indices 0 to 2 get no field
    /// here.
    /// </summary>
    public class UI_TabBtn : GButton
    {
        public GTextField m_time;
        public GImage m_red;
        public const string URL = "ui://eti03howpg073t";

        public static UI_TabBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_TabBtn>(UIPackage.CreateObject("WorldMap", "TabBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Both bindings depend on the text field and image staying at positions 3 and 4 after
            // the three unbound children.
            m_time = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_red = FairyILRObject.Cast<GImage>(GetChildAt(4));
        }
    }

    /// <summary>
    /// Thin wrapper whose only bound child, index 0, is the UI_MapContent that holds every map
    /// button.
    /// </summary>
    public class UI_WorldMap : GComponent
    {
        public UI_MapContent m_content;
        public const string URL = "ui://eti03howx2fcag";

        public static UI_WorldMap CreateInstance()
        {
            return FairyILRObject.Cast<UI_WorldMap>(UIPackage.CreateObject("WorldMap", "WorldMap"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Chaining through this field is how UI_NewWorldMapView reaches the buttons, so the
            // content must stay the first child.
            m_content = FairyILRObject.Cast<UI_MapContent>(GetChildAt(0));
        }
    }

    /// <summary>
    /// Separate map screen with two controllers and a progress bar. Unlike UI_NewWorldMapView, its
    /// map child is typed as plain GComponent, so no map buttons are bound through it.
    /// </summary>
    public class UI_WorldMapView : GComponent
    {
        public Controller m_isEscortGoods;
        public Controller m_isGoing;
        public GButton m_closeBtn;
        public GComponent m_map;
        public GTextField m_tip;
        public GButton m_worldMapBtn;
        public GButton m_EscortGoodsBtn;
        public GProgressBar m_goingBar;
        public const string URL = "ui://eti03howpnnb0";

        public static UI_WorldMapView CreateInstance()
        {
            return FairyILRObject.Cast<UI_WorldMapView>(UIPackage.CreateObject("WorldMap", "WorldMapView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are read by position, index 0 then index 1, so swapping them in the
            // package swaps what these two fields control.
            m_isEscortGoods = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_isGoing = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            // Children 0 to 4 get no field; the bound children run from index 5 to 10 in order.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_map = FairyILRObject.Cast<GComponent>(GetChildAt(6));
            m_tip = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_worldMapBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_EscortGoodsBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
            // The progress bar is the last bound child; a layout with fewer than eleven children
            // leaves no child at index 10 for this call.
            m_goingBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(10));
        }
    }
}
