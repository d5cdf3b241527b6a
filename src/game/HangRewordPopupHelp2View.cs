/*
 * Help popup on the windows layer that closes when clicked anywhere. On open it fills its text
 * from the onhook_tips template in the sundry config. It substitutes the title, maxCount and
 * maxTime variables from the nobility row that matches the player's nobilityId.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.ui.HangRewordPopup;

namespace game
{
    public class HangRewordPopupHelp2View : FairyBaseView<UI_HangRewordPopupHelp2View, object, object>
    {
        public static readonly string Name = typeof(HangRewordPopupHelp2View).FullName;

        public HangRewordPopupHelp2View()
        {
            this.resPath = "ui/HangRewordPopup";
            this.layer = MvcConst.Windows_Layer;
            this.lv = MvcConst.View_Lv_2;
        }
         
        public override void Init()
        {
            HangRewordPopupBinder.BindAll();
            InitContainer(UI_HangRewordPopupHelp2View.CreateInstance());
        }

        public override void OnOpen(object param)
        {
            this.OnClick(container.onClick, OnCloseContainer);

            var nobility = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
            // The template text has to be assigned before SetVar, because FlushVars applies the
            // stored variables to the current text.
            container.m_content.text =  TableManagerExt.GetASundryBean().onhook_tips;
            // If no nobility row matches the player's id, nobility is used here without a check.
            container.m_content.SetVar("title", nobility.nobility_name)
                .SetVar("maxCount", nobility.autoequip.ToString())
                .SetVar("maxTime", nobility.offlinerev[0].num2.ToString()).FlushVars();
        }

        private void OnCloseContainer(EventContext context)
        {
            Close();
        }
    }
}
