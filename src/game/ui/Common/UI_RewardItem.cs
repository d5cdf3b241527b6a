/*
 * Wraps the Common package's RewardItem component. It embeds a UI_ItemIcon, a UI_HeroIcon and a
 * UI_EquipIcon at children 0 to 2, and the m_type controller from controller index 0. Each
 * embedded icon builds its own fields during its own ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_RewardItem : GComponent
    {
        public Controller m_type;
        public UI_ItemIcon m_item;
        public UI_HeroIcon m_hero;
        public UI_EquipIcon m_equip;
        public const string URL = "ui://2euksgyie7dty0c";

        public static UI_RewardItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_RewardItem>(UIPackage.CreateObject("Common", "RewardItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_item = FairyILRObject.Cast<UI_ItemIcon>(GetChildAt(0));
            m_hero = FairyILRObject.Cast<UI_HeroIcon>(GetChildAt(1));
            m_equip = FairyILRObject.Cast<UI_EquipIcon>(GetChildAt(2));
        }
    }
}
