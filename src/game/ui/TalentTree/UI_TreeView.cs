/*
 * Ties a large FairyGUI component from the TalentTree package to typed public fields, so other
 * code can reach each child by a field instead of by an index. CreateInstance asks UIPackage for
 * the TreeView item and casts the result to this class, and ConstructFromXML then walks the child
 * list using fixed indexes. The children come in four pairs of runs, first a run of UI_TreeLine
 * objects and then a run of UI_SmallNodeBtn and UI_BigNodeBtn objects, followed by a single
 * GButton. The class keeps no other state and does not handle input.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TalentTree
{
	/// <summary>
	/// Each field below stays null until ConstructFromXML assigns it.
	/// </summary>
	public class UI_TreeView : GComponent
	{
		/// <summary>
		/// First run of UI_TreeLine fields, children 1 to 19, declared in index order. The numbers
		/// in these names are not child indexes: m_1_2 is child 1 and m_15_19 is child 19.
		/// </summary>
		public UI_TreeLine m_1_2;
		public UI_TreeLine m_2_3;
		public UI_TreeLine m_2_4;
		public UI_TreeLine m_3_5;
		public UI_TreeLine m_3_6;
		public UI_TreeLine m_4_7;
		public UI_TreeLine m_6_10;
		public UI_TreeLine m_7_11;
		public UI_TreeLine m_4_8;
		public UI_TreeLine m_5_9;
		public UI_TreeLine m_8_12;
		public UI_TreeLine m_10_13;
		public UI_TreeLine m_11_14;
		public UI_TreeLine m_14_17;
		public UI_TreeLine m_13_16;
		public UI_TreeLine m_14_18;
		public UI_TreeLine m_13_15;
		public UI_TreeLine m_18_19;
		public UI_TreeLine m_15_19;
		/// <summary>
		/// Children 20 to 37 are a mix of UI_SmallNodeBtn and UI_BigNodeBtn. A field's declared
		/// type must match the class the package builds at its index, or a class derived from it,
		/// or the cast throws InvalidCastException. The name numbers are not in index order: m_8 is
		/// child 23 and m_7 is child 25.
		/// </summary>
		public UI_SmallNodeBtn m_2;
		public UI_SmallNodeBtn m_3;
		public UI_SmallNodeBtn m_4;
		public UI_BigNodeBtn m_8;
		public UI_SmallNodeBtn m_12;
		public UI_BigNodeBtn m_7;
		public UI_SmallNodeBtn m_9;
		public UI_BigNodeBtn m_6;
		public UI_BigNodeBtn m_5;
		public UI_SmallNodeBtn m_10;
		public UI_SmallNodeBtn m_11;
		public UI_SmallNodeBtn m_14;
		public UI_SmallNodeBtn m_13;
		public UI_BigNodeBtn m_16;
		public UI_BigNodeBtn m_17;
		public UI_BigNodeBtn m_18;
		public UI_BigNodeBtn m_15;
		public UI_BigNodeBtn m_19;
		/// <summary>
		/// Second run of 21 UI_TreeLine fields, children 38 to 58.
		/// </summary>
		public UI_TreeLine m_1_200;
		public UI_TreeLine m_200_202;
		public UI_TreeLine m_200_201;
		public UI_TreeLine m_202_205;
		public UI_TreeLine m_201_204;
		public UI_TreeLine m_201_203;
		public UI_TreeLine m_202_206;
		public UI_TreeLine m_206_210;
		public UI_TreeLine m_210_214;
		public UI_TreeLine m_214_216;
		public UI_TreeLine m_216_218;
		public UI_TreeLine m_218_219;
		public UI_TreeLine m_217_219;
		public UI_TreeLine m_204_208;
		public UI_TreeLine m_205_209;
		public UI_TreeLine m_209_213;
		public UI_TreeLine m_208_212;
		public UI_TreeLine m_203_207;
		public UI_TreeLine m_207_211;
		public UI_TreeLine m_211_215;
		public UI_TreeLine m_215_217;
		/// <summary>
		/// Children 59 to 78 are 20 buttons, declared in index order rather than by the number in
		/// the name: m_202 is child 60 and m_201 is child 61.
		/// </summary>
		public UI_SmallNodeBtn m_200;
		public UI_SmallNodeBtn m_202;
		public UI_SmallNodeBtn m_201;
		public UI_BigNodeBtn m_205;
		public UI_BigNodeBtn m_206;
		public UI_BigNodeBtn m_204;
		public UI_BigNodeBtn m_203;
		public UI_SmallNodeBtn m_207;
		public UI_SmallNodeBtn m_211;
		public UI_SmallNodeBtn m_215;
		public UI_BigNodeBtn m_217;
		public UI_BigNodeBtn m_219;
		public UI_SmallNodeBtn m_208;
		public UI_BigNodeBtn m_212;
		public UI_BigNodeBtn m_213;
		public UI_SmallNodeBtn m_209;
		public UI_SmallNodeBtn m_210;
		public UI_SmallNodeBtn m_214;
		public UI_SmallNodeBtn m_216;
		public UI_BigNodeBtn m_218;
		/// <summary>
		/// Third run of 21 UI_TreeLine fields, children 79 to 99.
		/// </summary>
		public UI_TreeLine m_1_100;
		public UI_TreeLine m_100_101;
		public UI_TreeLine m_100_102;
		public UI_TreeLine m_101_103;
		public UI_TreeLine m_103_107;
		public UI_TreeLine m_102_106;
		public UI_TreeLine m_106_110;
		public UI_TreeLine m_101_104;
		public UI_TreeLine m_102_105;
		public UI_TreeLine m_105_109;
		public UI_TreeLine m_106_109;
		public UI_TreeLine m_109_114;
		public UI_TreeLine m_109_113;
		public UI_TreeLine m_113_116;
		public UI_TreeLine m_116_117;
		public UI_TreeLine m_115_117;
		public UI_TreeLine m_112_115;
		public UI_TreeLine m_108_111;
		public UI_TreeLine m_104_108;
		public UI_TreeLine m_103_108;
		public UI_TreeLine m_108_112;
		/// <summary>
		/// Children 100 to 117 are 18 buttons. m_103 is child 100 and m_100 is child 101, so the
		/// name number and the index never line up in this run.
		/// </summary>
		public UI_BigNodeBtn m_103;
		public UI_SmallNodeBtn m_100;
		public UI_SmallNodeBtn m_102;
		public UI_SmallNodeBtn m_101;
		public UI_BigNodeBtn m_104;
		public UI_BigNodeBtn m_105;
		public UI_SmallNodeBtn m_110;
		public UI_BigNodeBtn m_106;
		public UI_SmallNodeBtn m_109;
		public UI_SmallNodeBtn m_107;
		public UI_SmallNodeBtn m_108;
		public UI_SmallNodeBtn m_113;
		public UI_BigNodeBtn m_114;
		public UI_SmallNodeBtn m_112;
		public UI_BigNodeBtn m_111;
		public UI_BigNodeBtn m_115;
		public UI_BigNodeBtn m_116;
		public UI_BigNodeBtn m_117;
		/// <summary>
		/// Fourth run of 19 UI_TreeLine fields, children 118 to 136.
		/// </summary>
		public UI_TreeLine m_1_300;
		public UI_TreeLine m_300_301;
		public UI_TreeLine m_300_302;
		public UI_TreeLine m_301_303;
		public UI_TreeLine m_302_306;
		public UI_TreeLine m_301_304;
		public UI_TreeLine m_302_305;
		public UI_TreeLine m_305_309;
		public UI_TreeLine m_304_308;
		public UI_TreeLine m_303_307;
		public UI_TreeLine m_307_311;
		public UI_TreeLine m_306_310;
		public UI_TreeLine m_310_314;
		public UI_TreeLine m_309_313;
		public UI_TreeLine m_308_312;
		public UI_TreeLine m_312_315;
		public UI_TreeLine m_313_316;
		public UI_TreeLine m_316_317;
		public UI_TreeLine m_315_317;
		/// <summary>
		/// Children 137 to 154 are 18 buttons. Child 155 comes after them and has no field.
		/// </summary>
		public UI_SmallNodeBtn m_300;
		public UI_SmallNodeBtn m_301;
		public UI_SmallNodeBtn m_302;
		public UI_BigNodeBtn m_303;
		public UI_BigNodeBtn m_304;
		public UI_BigNodeBtn m_305;
		public UI_BigNodeBtn m_306;
		public UI_SmallNodeBtn m_310;
		public UI_SmallNodeBtn m_309;
		public UI_SmallNodeBtn m_308;
		public UI_SmallNodeBtn m_307;
		public UI_BigNodeBtn m_311;
		public UI_SmallNodeBtn m_312;
		public UI_SmallNodeBtn m_313;
		public UI_BigNodeBtn m_314;
		public UI_BigNodeBtn m_317;
		public UI_BigNodeBtn m_315;
		public UI_BigNodeBtn m_316;
		/// <summary>
		/// The only plain GButton in this class, bound to child 156.
		/// </summary>
		public GButton m_hero;
		/// <summary>
		/// Package address of the TreeView item, kept as a compile-time constant.
		/// </summary>
		public const string URL = "ui://8d9c9gi3mvwk8";

		/// <summary>
		/// Builds the TreeView item from the TalentTree package. The cast throws if the created
		/// object is some other class, while a null result passes through as null.
		/// </summary>
		public static UI_TreeView CreateInstance()
		{
			return (UI_TreeView)UIPackage.CreateObject("TalentTree", "TreeView");
		}

		/// <summary>
		/// Every field is bound by a hard-coded child index. Adding, removing or reordering
		/// children in the package shifts those indexes, so later casts either throw or bind the
		/// wrong child without any error. Children 0 and 155 have no field.
		/// </summary>
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			// Index 0 is passed over, so the first bound child is index 1.
			m_1_2 = (UI_TreeLine)(GetChildAt(1));
			m_2_3 = (UI_TreeLine)(GetChildAt(2));
			m_2_4 = (UI_TreeLine)(GetChildAt(3));
			m_3_5 = (UI_TreeLine)(GetChildAt(4));
			m_3_6 = (UI_TreeLine)(GetChildAt(5));
			m_4_7 = (UI_TreeLine)(GetChildAt(6));
			m_6_10 = (UI_TreeLine)(GetChildAt(7));
			m_7_11 = (UI_TreeLine)(GetChildAt(8));
			m_4_8 = (UI_TreeLine)(GetChildAt(9));
			m_5_9 = (UI_TreeLine)(GetChildAt(10));
			m_8_12 = (UI_TreeLine)(GetChildAt(11));
			m_10_13 = (UI_TreeLine)(GetChildAt(12));
			m_11_14 = (UI_TreeLine)(GetChildAt(13));
			m_14_17 = (UI_TreeLine)(GetChildAt(14));
			m_13_16 = (UI_TreeLine)(GetChildAt(15));
			m_14_18 = (UI_TreeLine)(GetChildAt(16));
			m_13_15 = (UI_TreeLine)(GetChildAt(17));
			m_18_19 = (UI_TreeLine)(GetChildAt(18));
			m_15_19 = (UI_TreeLine)(GetChildAt(19));
			// From index 20 the casts target the button classes, so a UI_TreeLine at any of these
			// positions would throw.
			m_2 = (UI_SmallNodeBtn)(GetChildAt(20));
			m_3 = (UI_SmallNodeBtn)(GetChildAt(21));
			m_4 = (UI_SmallNodeBtn)(GetChildAt(22));
			m_8 = (UI_BigNodeBtn)(GetChildAt(23));
			m_12 = (UI_SmallNodeBtn)(GetChildAt(24));
			m_7 = (UI_BigNodeBtn)(GetChildAt(25));
			m_9 = (UI_SmallNodeBtn)(GetChildAt(26));
			m_6 = (UI_BigNodeBtn)(GetChildAt(27));
			m_5 = (UI_BigNodeBtn)(GetChildAt(28));
			m_10 = (UI_SmallNodeBtn)(GetChildAt(29));
			m_11 = (UI_SmallNodeBtn)(GetChildAt(30));
			m_14 = (UI_SmallNodeBtn)(GetChildAt(31));
			m_13 = (UI_SmallNodeBtn)(GetChildAt(32));
			m_16 = (UI_BigNodeBtn)(GetChildAt(33));
			m_17 = (UI_BigNodeBtn)(GetChildAt(34));
			m_18 = (UI_BigNodeBtn)(GetChildAt(35));
			m_15 = (UI_BigNodeBtn)(GetChildAt(36));
			m_19 = (UI_BigNodeBtn)(GetChildAt(37));
			// The second line run starts right after m_19 at index 37, so a child inserted
			// anywhere before this point shifts every assignment below it.
			m_1_200 = (UI_TreeLine)(GetChildAt(38));
			m_200_202 = (UI_TreeLine)(GetChildAt(39));
			m_200_201 = (UI_TreeLine)(GetChildAt(40));
			m_202_205 = (UI_TreeLine)(GetChildAt(41));
			m_201_204 = (UI_TreeLine)(GetChildAt(42));
			m_201_203 = (UI_TreeLine)(GetChildAt(43));
			m_202_206 = (UI_TreeLine)(GetChildAt(44));
			m_206_210 = (UI_TreeLine)(GetChildAt(45));
			m_210_214 = (UI_TreeLine)(GetChildAt(46));
			m_214_216 = (UI_TreeLine)(GetChildAt(47));
			m_216_218 = (UI_TreeLine)(GetChildAt(48));
			m_218_219 = (UI_TreeLine)(GetChildAt(49));
			m_217_219 = (UI_TreeLine)(GetChildAt(50));
			m_204_208 = (UI_TreeLine)(GetChildAt(51));
			m_205_209 = (UI_TreeLine)(GetChildAt(52));
			m_209_213 = (UI_TreeLine)(GetChildAt(53));
			m_208_212 = (UI_TreeLine)(GetChildAt(54));
			m_203_207 = (UI_TreeLine)(GetChildAt(55));
			m_207_211 = (UI_TreeLine)(GetChildAt(56));
			m_211_215 = (UI_TreeLine)(GetChildAt(57));
			m_215_217 = (UI_TreeLine)(GetChildAt(58));
			m_200 = (UI_SmallNodeBtn)(GetChildAt(59));
			m_202 = (UI_SmallNodeBtn)(GetChildAt(60));
			m_201 = (UI_SmallNodeBtn)(GetChildAt(61));
			m_205 = (UI_BigNodeBtn)(GetChildAt(62));
			m_206 = (UI_BigNodeBtn)(GetChildAt(63));
			m_204 = (UI_BigNodeBtn)(GetChildAt(64));
			m_203 = (UI_BigNodeBtn)(GetChildAt(65));
			m_207 = (UI_SmallNodeBtn)(GetChildAt(66));
			m_211 = (UI_SmallNodeBtn)(GetChildAt(67));
			m_215 = (UI_SmallNodeBtn)(GetChildAt(68));
			m_217 = (UI_BigNodeBtn)(GetChildAt(69));
			m_219 = (UI_BigNodeBtn)(GetChildAt(70));
			m_208 = (UI_SmallNodeBtn)(GetChildAt(71));
			m_212 = (UI_BigNodeBtn)(GetChildAt(72));
			m_213 = (UI_BigNodeBtn)(GetChildAt(73));
			m_209 = (UI_SmallNodeBtn)(GetChildAt(74));
			m_210 = (UI_SmallNodeBtn)(GetChildAt(75));
			m_214 = (UI_SmallNodeBtn)(GetChildAt(76));
			m_216 = (UI_SmallNodeBtn)(GetChildAt(77));
			m_218 = (UI_BigNodeBtn)(GetChildAt(78));
			m_1_100 = (UI_TreeLine)(GetChildAt(79));
			m_100_101 = (UI_TreeLine)(GetChildAt(80));
			m_100_102 = (UI_TreeLine)(GetChildAt(81));
			m_101_103 = (UI_TreeLine)(GetChildAt(82));
			m_103_107 = (UI_TreeLine)(GetChildAt(83));
			m_102_106 = (UI_TreeLine)(GetChildAt(84));
			m_106_110 = (UI_TreeLine)(GetChildAt(85));
			m_101_104 = (UI_TreeLine)(GetChildAt(86));
			m_102_105 = (UI_TreeLine)(GetChildAt(87));
			m_105_109 = (UI_TreeLine)(GetChildAt(88));
			m_106_109 = (UI_TreeLine)(GetChildAt(89));
			m_109_114 = (UI_TreeLine)(GetChildAt(90));
			m_109_113 = (UI_TreeLine)(GetChildAt(91));
			m_113_116 = (UI_TreeLine)(GetChildAt(92));
			m_116_117 = (UI_TreeLine)(GetChildAt(93));
			m_115_117 = (UI_TreeLine)(GetChildAt(94));
			m_112_115 = (UI_TreeLine)(GetChildAt(95));
			m_108_111 = (UI_TreeLine)(GetChildAt(96));
			m_104_108 = (UI_TreeLine)(GetChildAt(97));
			m_103_108 = (UI_TreeLine)(GetChildAt(98));
			m_108_112 = (UI_TreeLine)(GetChildAt(99));
			// The third button run opens with a UI_BigNodeBtn, m_103, at index 100. Changing its
			// class in the package breaks only this cast, because m_100 is read as a
			// UI_SmallNodeBtn.
			m_103 = (UI_BigNodeBtn)(GetChildAt(100));
			m_100 = (UI_SmallNodeBtn)(GetChildAt(101));
			m_102 = (UI_SmallNodeBtn)(GetChildAt(102));
			m_101 = (UI_SmallNodeBtn)(GetChildAt(103));
			m_104 = (UI_BigNodeBtn)(GetChildAt(104));
			m_105 = (UI_BigNodeBtn)(GetChildAt(105));
			m_110 = (UI_SmallNodeBtn)(GetChildAt(106));
			m_106 = (UI_BigNodeBtn)(GetChildAt(107));
			m_109 = (UI_SmallNodeBtn)(GetChildAt(108));
			m_107 = (UI_SmallNodeBtn)(GetChildAt(109));
			m_108 = (UI_SmallNodeBtn)(GetChildAt(110));
			m_113 = (UI_SmallNodeBtn)(GetChildAt(111));
			m_114 = (UI_BigNodeBtn)(GetChildAt(112));
			m_112 = (UI_SmallNodeBtn)(GetChildAt(113));
			m_111 = (UI_BigNodeBtn)(GetChildAt(114));
			m_115 = (UI_BigNodeBtn)(GetChildAt(115));
			m_116 = (UI_BigNodeBtn)(GetChildAt(116));
			m_117 = (UI_BigNodeBtn)(GetChildAt(117));
			m_1_300 = (UI_TreeLine)(GetChildAt(118));
			m_300_301 = (UI_TreeLine)(GetChildAt(119));
			m_300_302 = (UI_TreeLine)(GetChildAt(120));
			m_301_303 = (UI_TreeLine)(GetChildAt(121));
			m_302_306 = (UI_TreeLine)(GetChildAt(122));
			m_301_304 = (UI_TreeLine)(GetChildAt(123));
			m_302_305 = (UI_TreeLine)(GetChildAt(124));
			m_305_309 = (UI_TreeLine)(GetChildAt(125));
			m_304_308 = (UI_TreeLine)(GetChildAt(126));
			m_303_307 = (UI_TreeLine)(GetChildAt(127));
			m_307_311 = (UI_TreeLine)(GetChildAt(128));
			m_306_310 = (UI_TreeLine)(GetChildAt(129));
			m_310_314 = (UI_TreeLine)(GetChildAt(130));
			m_309_313 = (UI_TreeLine)(GetChildAt(131));
			m_308_312 = (UI_TreeLine)(GetChildAt(132));
			m_312_315 = (UI_TreeLine)(GetChildAt(133));
			m_313_316 = (UI_TreeLine)(GetChildAt(134));
			m_316_317 = (UI_TreeLine)(GetChildAt(135));
			m_315_317 = (UI_TreeLine)(GetChildAt(136));
			m_300 = (UI_SmallNodeBtn)(GetChildAt(137));
			m_301 = (UI_SmallNodeBtn)(GetChildAt(138));
			m_302 = (UI_SmallNodeBtn)(GetChildAt(139));
			m_303 = (UI_BigNodeBtn)(GetChildAt(140));
			m_304 = (UI_BigNodeBtn)(GetChildAt(141));
			m_305 = (UI_BigNodeBtn)(GetChildAt(142));
			m_306 = (UI_BigNodeBtn)(GetChildAt(143));
			m_310 = (UI_SmallNodeBtn)(GetChildAt(144));
			m_309 = (UI_SmallNodeBtn)(GetChildAt(145));
			m_308 = (UI_SmallNodeBtn)(GetChildAt(146));
			m_307 = (UI_SmallNodeBtn)(GetChildAt(147));
			m_311 = (UI_BigNodeBtn)(GetChildAt(148));
			m_312 = (UI_SmallNodeBtn)(GetChildAt(149));
			m_313 = (UI_SmallNodeBtn)(GetChildAt(150));
			m_314 = (UI_BigNodeBtn)(GetChildAt(151));
			m_317 = (UI_BigNodeBtn)(GetChildAt(152));
			m_315 = (UI_BigNodeBtn)(GetChildAt(153));
			m_316 = (UI_BigNodeBtn)(GetChildAt(154));
			// Index 155 is skipped, so m_hero is read from 156. The component needs at least 157
			// children, or this last lookup fails.
			m_hero = (GButton)(GetChildAt(156));
		}
	}
}
