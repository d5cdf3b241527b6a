/*
 * Wraps the EquipStarIcon component from the Common package. After ConstructFromXML runs,
 * m_starIcon refers to its first child, a loader whose content callers set.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_EquipStarIcon : GComponent
    {
        public GLoader m_starIcon;
        public const string URL = "ui://2euksgyim5j6wz";

        public static UI_EquipStarIcon CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipStarIcon>(UIPackage.CreateObject("Common", "EquipStarIcon"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_starIcon = FairyILRObject.Cast<GLoader>(GetChildAt(0));
        }
    }
}
