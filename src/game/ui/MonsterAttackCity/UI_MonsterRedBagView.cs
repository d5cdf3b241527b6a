/*
 * Typed wrapper for the MonsterRedBagView popup. It exposes a type controller plus the red bag
 * image, timer, tip and award texts, the click area, the close control, the name and the item
 * icon. ConstructFromXML runs the base setup and then caches one controller and nine children by
 * index, so these fields can be used only after construction.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MonsterAttackCity
{
    public class UI_MonsterRedBagView : GComponent
    {
        public Controller m_type;
        public GLoader m_redBag;
        public GTextField m_time;
        public GTextField m_tipsContext;
        public GLoader m_clickArea;
        public GLoader m_closeBtn;
        public GRichTextField m_awardText;
        public GTextField m_name;
        public GLoader m_itemIcon;
        public const string URL = "ui://yo3c329qomqft";

        public static UI_MonsterRedBagView CreateInstance()
        {
            return FairyILRObject.Cast<UI_MonsterRedBagView>(UIPackage.CreateObject("MonsterAttackCity", "MonsterRedBagView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The pages this controller switches between are defined in the package, not in this
            // class.
            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Children 0, 1 and 5 stay unbound. The remaining indices must follow the package's
            // display order.
            m_redBag = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_time = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_tipsContext = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            // The click area and the close control are loaders rather than buttons, so callers
            // attach click handlers to them directly.
            m_clickArea = FairyILRObject.Cast<GLoader>(GetChildAt(6));
            m_closeBtn = FairyILRObject.Cast<GLoader>(GetChildAt(7));
            m_awardText = FairyILRObject.Cast<GRichTextField>(GetChildAt(8));
            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(9));
            m_itemIcon = FairyILRObject.Cast<GLoader>(GetChildAt(10));
        }
    }
}
