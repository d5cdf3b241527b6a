/*
 * Binds the four text fields of one guild member entry, children 1 to 4, after FairyGUI constructs
 * it; child 0 has no field. GuildBinder registers this class, so items created from its URL get
 * this type.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Guild
{
    public class UI_Member : GComponent
    {
        public GTextField m_memberName;
        public GTextField m_memberLv;
        public GTextField m_memberJob;
        public GTextField m_memberActive;
        public const string URL = "ui://b7d3o6ifbchee";

        public static UI_Member CreateInstance()
        {
            return FairyILRObject.Cast<UI_Member>(UIPackage.CreateObject("Guild", "Member"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_memberName = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_memberLv = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_memberJob = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_memberActive = FairyILRObject.Cast<GTextField>(GetChildAt(4));
        }
    }
}
