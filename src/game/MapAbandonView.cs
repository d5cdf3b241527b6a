/*
 * A confirmation window for giving up an occupied map: cancel only closes it, while confirm sends
 * an abandon request for the map held in arg and then closes without waiting for any reply.
 */
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using Newtonsoft.Json.Linq;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.ui.Journey;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace game
{
    public class MapAbandonView : FairyBaseView<UI_MapAbandonView,object, object>
    {
        public static readonly string Name = typeof(MapAbandonView).FullName;

        /// <summary>
        /// Set on each open; the confirm button reads curMap from it.
        /// </summary>
        private Arg arg;
        public class Arg
        {
            public int curMap;
        }


        public MapAbandonView()
        {
            resPath = "ui/Journey";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            JourneyBinder.BindAll();
            InitContainer(UI_MapAbandonView.CreateInstance());
            showBgMaskCanClose();
            container.m_cancelBtn.onClick.Add(OnClickCancelBtn);
            container.m_confirmBtn.onClick.Add(OnClickAbandonBtn);
        }
        
        public override void OnOpen(object param)
        {
            // Opening with no argument falls back to the player's current map, so callers only
            // need to pass an Arg to abandon a different map.
            if (param == null)
            {
                arg = new Arg {curMap = DB.MainDB.playerInfoStruct.map};
                return;
            }
            arg = (Arg)param;
        }
        
        private void OnClickCancelBtn(EventContext context)
        {
            Close();
        }
        
        private void OnClickAbandonBtn(EventContext context)
        {
            SocketRequests.AbandonOccupy(arg.curMap);
            Close();
        }
    }
}
