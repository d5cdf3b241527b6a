/*
 * Ties the Crusade package's items to C# subclasses and gives each one typed fields for the
 * children and controllers that game code reads and changes. CrusadeBinder.BindAll registers a
 * factory per item URL with FairyGUI, so every later creation of these items, whether through
 * CreateInstance or nested inside another component, yields the subclass. Each CreateInstance asks
 * the package for its item by name, and FairyGUI then calls ConstructFromXML once the children and
 * controllers exist. The override fills the fields from fixed positions. Those positions follow
 * the package layout rather than names, so the fields stay correct only while that layout keeps
 * the same order.
 */
using FairyGUI;

using UnityEngine;
using XLua;

namespace game.ui.Crusade
{
    #region CrusadeBinder

    /// <summary>
    /// Holds the one registration step for this package. No class here calls it, so the caller must
    /// invoke it before any Crusade item is created.
    /// </summary>
    public class CrusadeBinder
    {
        [LuaCallCSharp, HotfixAllow, HotfixMethod]
        public static void BindAll()
        {
            // Each delegate creates a fresh instance on every call, so every item built from the
            // package, including each entry a list creates, gets its own object with its own
            // fields.
            UIObjectFactory.SetPackageItemExtension(UI_CrusadeAwardView.URL, delegate() { return FairyILRObject.Collect(new UI_CrusadeAwardView()); });
            UIObjectFactory.SetPackageItemExtension(UI_EquipPopupView.URL, delegate() { return FairyILRObject.Collect(new UI_EquipPopupView()); });
            UIObjectFactory.SetPackageItemExtension(UI_SuitItem.URL, delegate() { return FairyILRObject.Collect(new UI_SuitItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_EquipDetailAttr.URL, delegate() { return FairyILRObject.Collect(new UI_EquipDetailAttr()); });
            UIObjectFactory.SetPackageItemExtension(UI_CrusadeView.URL, delegate() { return FairyILRObject.Collect(new UI_CrusadeView()); });
            UIObjectFactory.SetPackageItemExtension(UI_CrusadeElementView.URL, delegate() { return FairyILRObject.Collect(new UI_CrusadeElementView()); });
            UIObjectFactory.SetPackageItemExtension(UI_lvItem.URL, delegate() { return FairyILRObject.Collect(new UI_lvItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_SweepCrusadeView.URL, delegate() { return FairyILRObject.Collect(new UI_SweepCrusadeView()); });
            UIObjectFactory.SetPackageItemExtension(UI_CrusadeElementItem.URL, delegate() { return FairyILRObject.Collect(new UI_CrusadeElementItem()); });
        }
    }

    #endregion

    #region UI_CrusadeAwardView
    public class UI_CrusadeAwardView : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_tipsLabel;
        public FairyGUI.GButton m_confirmBtn;
        public FairyGUI.GList m_awardList;
        public const string URL = "ui://uxb7inhjhi8c1k";

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public static UI_CrusadeAwardView CreateInstance()
        {
            // The item is looked up by package and item name rather than by URL. Once BindAll has
            // run, FairyGUI builds the registered subclass, and the result is passed through
            // FairyILRObject.Cast to the concrete type.
            return FairyILRObject.Cast<UI_CrusadeAwardView>((FairyGUI.UIPackage.CreateObject("Crusade", "CrusadeAwardView")));
        }

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Fields are filled here and not in a constructor because children and controllers do
            // not exist yet when the object is constructed by the factory delegate.
            base.ConstructFromXML(xml);

            // Children 0 to 4 get no field, and only indices 5 to 7 are exposed. Code that needs
            // the other children must look them up through the component itself.
            this.m_tipsLabel = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(5));
            this.m_confirmBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(6));
            this.m_awardList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(7));
        }
    }
    #endregion

    #region UI_CrusadeElementItem
    public class UI_CrusadeElementItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c_state;
        public FairyGUI.Controller m_c_type;
        public FairyGUI.GTextField m_tipLabel;
        public FairyGUI.GList m_awardList;
        public const string URL = "ui://uxb7inhjy6oh7";

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public static UI_CrusadeElementItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_CrusadeElementItem>((FairyGUI.UIPackage.CreateObject("Crusade", "CrusadeElementItem")));
        }

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller indices 0 and 1 are counted apart from child indices. m_c_state and
            // m_c_type keep their positions even if the children read after them are reordered.
            this.m_c_state = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(0));
            this.m_c_type = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(1));
            // Child 0 is left unbound, so the tip label and award list expect exactly one child
            // ahead of them in the layout.
            this.m_tipLabel = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(1));
            this.m_awardList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(2));
        }
    }
    #endregion

    #region UI_CrusadeElementView
    public class UI_CrusadeElementView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c_type;
        public FairyGUI.GList m_itemList;
        public FairyGUI.GButton m_closeBtn;
        public const string URL = "ui://uxb7inhjhi8cw";

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public static UI_CrusadeElementView CreateInstance()
        {
            return FairyILRObject.Cast<UI_CrusadeElementView>((FairyGUI.UIPackage.CreateObject("Crusade", "CrusadeElementView")));
        }

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The list and close button are children 4 and 5, while children 0 to 3 stay
            // unexposed. Adding a child before index 4 would shift both fields onto the wrong
            // objects.
            this.m_c_type = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(0));
            this.m_itemList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(4));
            this.m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(5));
        }
    }
    #endregion

    #region UI_CrusadeView
    public class UI_CrusadeView : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_shopName;
        public FairyGUI.GList m_elementList;
        public FairyGUI.GButton m_closeBtn;
        public const string URL = "ui://uxb7inhjhi8cv";

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public static UI_CrusadeView CreateInstance()
        {
            return FairyILRObject.Cast<UI_CrusadeView>((FairyGUI.UIPackage.CreateObject("Crusade", "CrusadeView")));
        }

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // UI_CrusadeView also reads its list and close button from children 4 and 5. Each
            // class reads its own item's layout, so editing one item does not move the other's
            // fields.
            this.m_shopName = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(3));
            this.m_elementList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(4));
            this.m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(5));
        }
    }
    #endregion

    #region UI_EquipDetailAttr
    public class UI_EquipDetailAttr : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_attrName;
        public FairyGUI.GTextField m_attrValue;
        public const string URL = "ui://uxb7inhjhi8c2u";

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public static UI_EquipDetailAttr CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipDetailAttr>((FairyGUI.UIPackage.CreateObject("Crusade", "EquipDetailAttr")));
        }

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The name and value fields are children 0 and 1, so the item needs at least these two
            // children in this order.
            this.m_attrName = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(0));
            this.m_attrValue = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(1));
        }
    }
    #endregion

    #region UI_EquipPopupView
    public class UI_EquipPopupView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c_type;
        public FairyGUI.GTextField m_name;
        public FairyGUI.GTextField m_descLabel;
        public FairyGUI.GList m_suitList;
        public FairyGUI.GTextField m_suitName;
        public FairyGUI.GTextField m_suitVal;
        public FairyGUI.GComponent m_equip;
        public FairyGUI.GLoader m_detailSuitIcon;
        public FairyGUI.GTextField m_detailSuitName;
        public FairyGUI.GTextField m_detailSuitDesc;
        public FairyGUI.GList m_detailAttrList;
        public const string URL = "ui://uxb7inhjhi8c2h";

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public static UI_EquipPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipPopupView>((FairyGUI.UIPackage.CreateObject("Crusade", "EquipPopupView")));
        }

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // This view binds eleven fields. Child indices 0 to 3, 6, 10 and 11 are skipped and
            // can be reached only through the component's own child list.
            this.m_c_type = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(0));
            this.m_name = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(4));
            this.m_descLabel = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(5));
            this.m_suitList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(7));
            this.m_suitName = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(8));
            this.m_suitVal = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(9));
            // m_equip is typed as a plain GComponent, so only GComponent members are reachable
            // through this field without a further cast, whatever subclass child 12 was built as.
            this.m_equip = FairyILRObject.Cast<FairyGUI.GComponent>(this.GetChildAt(12));
            // A GLoader shows content from a URL set at runtime, so the suit icon stays empty
            // until code assigns one.
            this.m_detailSuitIcon = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(13));
            this.m_detailSuitName = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(14));
            this.m_detailSuitDesc = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(15));
            // The detail fields run through children 13 to 16 with no gaps. For example, removing
            // child 14 would make m_detailSuitName read the former child 15.
            this.m_detailAttrList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(16));
        }
    }
    #endregion

    #region UI_SuitItem
    public class UI_SuitItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_name;
        public const string URL = "ui://uxb7inhjhi8c2o";

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public static UI_SuitItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_SuitItem>((FairyGUI.UIPackage.CreateObject("Crusade", "SuitItem")));
        }

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The only bound child sits at index 1, so the item must keep exactly one child ahead
            // of its name field.
            this.m_name = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(1));
        }
    }
    #endregion

    #region UI_SweepCrusadeView
    public class UI_SweepCrusadeView : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_title;
        public FairyGUI.GTextField m_selectTimesLabel;
        public FairyGUI.GSlider m_numSlider;
        public FairyGUI.GButton m_minBtn;
        public FairyGUI.GButton m_subBtn;
        public FairyGUI.GButton m_addBtn;
        public FairyGUI.GButton m_maxBtn;
        public FairyGUI.GTextField m_timesLabel;
        public FairyGUI.GTextField m_costLabel;
        public FairyGUI.GButton m_cancelBtn;
        public FairyGUI.GButton m_confirmBtn;
        public const string URL = "ui://uxb7inhjhi8cy";

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public static UI_SweepCrusadeView CreateInstance()
        {
            return FairyILRObject.Cast<UI_SweepCrusadeView>((FairyGUI.UIPackage.CreateObject("Crusade", "SweepCrusadeView")));
        }

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Bound children are 5 and then 10 through 19 with no gaps. Inserting a child anywhere
            // from 10 to 19 shifts every later field by one; with one inserted at 12, m_minBtn
            // would read what was the slider's neighbour.
            this.m_title = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(5));
            this.m_selectTimesLabel = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(10));
            // The slider and the four buttons after it are separate children, and nothing in this
            // class links them. Any connection between button presses and the slider value is made
            // by the code that uses these fields.
            this.m_numSlider = FairyILRObject.Cast<FairyGUI.GSlider>(this.GetChildAt(11));
            this.m_minBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(12));
            this.m_subBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(13));
            this.m_addBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(14));
            this.m_maxBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(15));
            this.m_timesLabel = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(16));
            this.m_costLabel = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(17));
            this.m_cancelBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(18));
            // Cancel and confirm are the last two bound children, 18 and 19, so the item must
            // contain at least twenty children for every field here to be filled.
            this.m_confirmBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(19));
        }
    }
    #endregion

    #region UI_lvItem
    public class UI_lvItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c_state;
        public FairyGUI.GLoader m_head;
        public FairyGUI.GTextField m_title;
        public FairyGUI.GList m_awardList;
        public FairyGUI.GButton m_goBattleBtn;
        public FairyGUI.GTextField m_costNumLalbel;
        public FairyGUI.GLoader m_costItem;
        public FairyGUI.GTextField m_lvLabel;
        public const string URL = "ui://uxb7inhjhi8cx";

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public static UI_lvItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_lvItem>((FairyGUI.UIPackage.CreateObject("Crusade", "lvItem")));
        }

        [XLua.LuaCallCSharp, XLua.HotfixAllow, XLua.HotfixMethod]
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // m_c_state is the item's first controller. Its pages are defined in the package, so
            // the states it can take are set there, not in this class.
            this.m_c_state = FairyILRObject.Cast<FairyGUI.Controller>(this.GetControllerAt(0));
            // Children 0 to 3 and 5 are not bound, so m_head and m_title expect exactly those
            // children to come before them.
            this.m_head = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(4));
            this.m_title = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(6));
            this.m_awardList = FairyILRObject.Cast<FairyGUI.GList>(this.GetChildAt(7));
            this.m_goBattleBtn = FairyILRObject.Cast<FairyGUI.GButton>(this.GetChildAt(8));
            this.m_costNumLalbel = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(9));
            this.m_costItem = FairyILRObject.Cast<FairyGUI.GLoader>(this.GetChildAt(10));
            // Child 11 is skipped, so m_lvLabel reads index 12 while m_costItem reads 10. A child
            // added or removed between them would move only m_lvLabel.
            this.m_lvLabel = FairyILRObject.Cast<FairyGUI.GTextField>(this.GetChildAt(12));
        }
    }
    #endregion

}
