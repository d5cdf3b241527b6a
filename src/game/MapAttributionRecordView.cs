using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.tab;
using Newtonsoft.Json.Linq;
using System;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.ui.Journey;
using game.ui.Common;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using game.protocol;

namespace game
{
    /// <summary>
    /// Lists past capture battles on the player's current map, newest first.
    /// </summary>
    public class MapAttributionRecordView : FairyBaseView<UI_MapAttributionRecordView,object, object>
    {
        public static readonly string Name = typeof(MapAttributionRecordView).FullName;

        private GetOccupyHistoryResponse data;

        public MapAttributionRecordView()
        {
            resPath = "ui/Journey";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            JourneyBinder.BindAll();
            InitContainer(UI_MapAttributionRecordView.CreateInstance());
            showBgMaskCanClose();
            onCmd(CmdConst.S_GetOccupyHistory, OnGetOccupyHistory);
            container.m_recordList.itemRenderer = RecordListRender;
            // The list is virtual, so only visible rows are rendered and RecordListRender reads
            // this.data by index for each one.
            container.m_recordList.SetVirtual();
        }

        /// <summary>
        /// Rows are filled only when the history response arrives; until then the list keeps its
        /// previous count.
        /// </summary>
        public override void OnOpen(object param)
        {
            SocketRequests.GetOccupyHistory(DB.MainDB.selectMapId);
        }

        private  void OnGetOccupyHistory(object data)
        {
            this.data = (GetOccupyHistoryResponse) data;
           // Sorting descending by time puts the latest battle at index 0.
           this.data.historys .Sort((a, b) => b.time.CompareTo(a.time));
            container.m_recordList.numItems = this.data.historys.Count;
        }

        private void RecordListRender(int index,GObject item)
        {
            var ui = FairyILRObject.Cast<UI_AttributionRecordItem>(item);
            var data = this.data.historys[index];

            // The winner value is used directly as the result controller's page index.
            ui.m_c_Result.selectedIndex = data.winner;

            var ownerItem = FairyILRObject.Cast<UI_PlayerHeadIcon>(ui.m_owner);
            ownerItem.m_playerName.text = data.defName;
            ownerItem.m_c_type.selectedIndex = 1;
            SetHeadIcon(ownerItem.GetChild("headIcon"),data.defIcon);

            var challengerItem = FairyILRObject.Cast<UI_PlayerHeadIcon>(ui.m_challenger);
            challengerItem.m_c_type.selectedIndex = data.winner;
            challengerItem.m_playerName.text = data.atkName;
            // This overwrites the winner-based index set two lines above, so the challenger's type
            // page is always 2.
            challengerItem.m_c_type.selectedIndex = 2;
            SetHeadIcon(challengerItem.GetChild("headIcon"),data.atkIcon);
        }
        
        /// <summary>
        /// Icon strings "1" to "5" select a default head; other values are sprite names, and those
        /// of four or more characters get the "Hero_" prefix, e.g. "1203" becomes "Hero_1203" while
        /// "12" stays "12".
        /// </summary>
        private void SetHeadIcon(object view, string icon)
        {
            var heroView = FairyILRObject.Cast<UI_Hero>(view);
            int param = 0;
            int.TryParse(icon, out param);

            if (param == 1 || param == 2 || param == 3 || param == 4 || param == 5)
            {

                heroView.m_icon.url = UICommonUtils.GetDefaultHeadUrl(param);
                return;
            }

            if (icon.Length >= 4)
            {
                heroView.m_icon.SetSprite("atlas_hero_head_icon", "Hero_"+icon);
            }else
                  heroView.m_icon.SetSprite("atlas_hero_head_icon", icon);
        }
        
        public static bool IsNumber(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return false;
            return new Regex(@"^[0-9]*$").IsMatch(s);
        }
    }
}
