/*
 * Lists world maps 101 to 199 with their occupier, fight value and a go button. Init builds one
 * default row per map from the WorldMap and NpcArmy tables. Each open or refresh asks the server
 * for journey and map details, and the reply stores only occupied maps. RefreshList then merges
 * server and default rows into showData under one of two mutually exclusive filters, and the
 * virtual list renders them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using com.fentavan.mvc;
using FairyGUI;
using game.ui.Common;
using UnityEngine;
using game.constant;
using game.fairy;
using game.protocol;
using game.ui.Journey;
using game.proto;
using game;
using game.tab;

namespace game
{
    public class OccupyQueryView : FairyBaseView<UI_OccupyQueryView, object, object>
    {
        public static readonly string Name = typeof(OccupyQueryView).FullName;

        public class Arg
        {
            public GoMapById GoMapById;
        }

        public OccupyQueryView()
        {
            this.resPath = "ui/Journey";
            this.lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        /// <summary>
        /// Occupied maps only, keyed by map id and rebuilt on every server reply.
        /// </summary>
        private Dictionary<int, MapDetailStruct> responseData = new Dictionary<int, MapDetailStruct>();
        /// <summary>
        /// Default rows built once in Init for maps that have a boss NPC; revenge is always 0 and
        /// icon holds the avatar name.
        /// </summary>
        private Dictionary<int, MapDetailStruct> mapCfgData = new Dictionary<int, MapDetailStruct>();
        /// <summary>
        /// Backing list for the virtual list; RecordListRender indexes it directly, so numItems
        /// must always match its count.
        /// </summary>
        private List<MapDetailStruct> showData = new List<MapDetailStruct>();
        private Arg arg;
        private bool showOnlyNone;
        private bool showOnlyHostile;
        /// <summary>
        /// Zero means not yet computed; SetMaxMapId fills it once per view instance.
        /// </summary>
        private int maxMapId;

        public override void Init()
        {
            JourneyBinder.BindAll();
            InitContainer(UI_OccupyQueryView.CreateInstance());

            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);

            onCmd(CmdConst.S_GetAllMapDetailInfo, OnGetAllMapDetailInfo);

            container.m_powerList.itemRenderer = RecordListRender;
            container.m_powerList.SetVirtual();

            container.m_noneCheck.onClick.Add(OnNoneCheck);
            container.m_hostileCheck.onClick.Add(OnHostileCheck);

            // Bounds are inclusive here, so id 200 is also read if the table has it.
            for (int i = 101; i <= 200; i++)
            {
                var chapter = TableManager.GetWorldMapData(i);
                if (chapter != null)
                {
                    var npc = TableManager.GetNpcArmyData(chapter.BOSS_id);
                    if (npc != null)
                    {
                        // The head uses the avatar of the last nonzero slot in the boss team.
                        var head = TableManager.GetXqHeroRoleData(npc.teamArray.FindLast(x => (x != 0))).avatar;
                        mapCfgData[i] = new MapDetailStruct() { mapId = i, occupyName = npc.name, revenge = 0, fight = npc.fightValue, icon = head };
                    }
                }
            }
        }

        private void OnClickCloseBtn(EventContext context)
        {
        }

        public override void OnOpen(object param)
        {
            arg = (Arg)param;

            // The list is redrawn only when S_GetAllMapDetailInfo arrives, not on this call.
            RequestData(null);
        }

        public override void OnClose()
        {
            base.OnClose();
        }

        private void RefreshView()
        {
            RequestData(null);
        }

        private void RequestData(object data)
		{
            SocketRequests.GetJourneyInfo();
            SocketRequests.GetAllMapDetailInfo();
        }

        private void OnGetAllMapDetailInfo(object data)
        {
            var response = (GetAllMapDetailInfoResponse)data;

            responseData.Clear();
            foreach (var VARIABLE in response.details)
            {
                // Entries with an empty occupier name are dropped, so those maps fall back to
                // their default row.
                if (!string.IsNullOrEmpty(VARIABLE.occupyName))
                {
                    responseData[VARIABLE.mapId] = VARIABLE;
                }
            }

            RefreshList();
        }

        private void RecordListRender(int index, GObject item)
        {
            var powerItem = FairyILRObject.Cast<UI_powerItem>(item);
            var itemData = showData[index];

            // Locked maps show only their name in the disabled state and skip the rest of the row.
            if (DB.MainDB.IsOpenMapOccupy(itemData.mapId))
            {
                powerItem.m_c_state.selectedIndex = 0;
            }
            else
            {
                powerItem.m_mapName_Disable.text = TableManager.GetWorldMapData(itemData.mapId).name;
                powerItem.m_c_state.selectedIndex = 1;
                return;
            }

            powerItem.m_mapName.text = TableManager.GetWorldMapData(itemData.mapId).name;

            var head = powerItem.m_headIcon.GetChild("playerName");
            head.asTextField.text = itemData.occupyName;

            int idx = 0;
            // A failed parse leaves idx at 0. For occupied maps an icon of 1 to 5 uses a default
            // head url, and any other icon becomes "Hero_" plus the icon. Default rows use the
            // avatar name unchanged.
            int.TryParse(itemData.icon, out idx);
            var heroIcon = FairyILRObject.Cast<UI_Hero>(powerItem.m_headIcon.GetChild("headIcon"));

            if (responseData.ContainsKey(itemData.mapId))
            {
                if (idx == 1 || idx == 2 || idx == 3 || idx == 4 || idx == 5)
                {
                    heroIcon.m_icon.url = UICommonUtils.GetDefaultHeadUrl(idx);
                }
                else
                {
                    heroIcon.m_icon.SetSprite("atlas_hero_head_icon", "Hero_" + itemData.icon);
                }

            }
            else
            {
                heroIcon.m_icon.SetSprite("atlas_hero_head_icon", itemData.icon);
            }

            powerItem.m_battleValue.text = itemData.fight.ToString();

            // Revenge is checked first, so a map held by the player with revenge 1 still shows
            // state 1; the player's own maps show state 2.
            if (itemData.revenge == 1)
            {
                powerItem.m_goBtn.m_c_state.selectedIndex = 1;
            }
            else if(itemData.occupyName == DB.MainDB.playerInfoStruct.name)
            {
                powerItem.m_goBtn.m_c_state.selectedIndex = 2;
            }
            else
            {
                powerItem.m_goBtn.m_c_state.selectedIndex = 0;
            }

            // Set replaces the handler rather than adding one, because virtual list items are
            // reused for other rows.
            powerItem.m_goBtn.onClick.Set(() => OnClickItemGOBtn(itemData.mapId));
        }

        /// <summary>
        /// True only for non-blank strings made solely of ASCII digits, e.g. "123" passes while "
        /// 12" and "1a" fail.
        /// </summary>
        public static bool IsNumber(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }

            var _Regex = new Regex("^[0-9]*$");
            return _Regex.IsMatch(s);
        }

        /// <summary>
        /// When both filters would be on, the other checkbox is clicked and its flag is then forced
        /// false, so at most one filter stays active.
        /// </summary>
        private void OnNoneCheck()
        {
            showOnlyNone = !showOnlyNone;
            if (showOnlyNone && showOnlyHostile)
            {
                container.m_hostileCheck.asButton.FireClick();
                showOnlyHostile = false;
            }

            RefreshList();

            AnalysisManager.instance.Send("YZ_SJDT_SLCX_WR");
        }

        private void OnHostileCheck()
        {
            showOnlyHostile = !showOnlyHostile;
            if (showOnlyHostile && showOnlyNone)
            {
                container.m_noneCheck.asButton.FireClick();
                showOnlyNone = false;
            }

            RefreshList();

            AnalysisManager.instance.Send("YZ_SJDT_SLCX_DD");
        }

        /// <summary>
        /// Three modes: unoccupied-or-locked maps, revenge maps, or every map.
        /// </summary>
        private void RefreshList()
        {
            showData.Clear();
            SetMaxMapId();

            if (showOnlyNone)
            {
                // Maps with no occupier or not yet open are added from the default rows, which
                // must contain every id from 101 to 199.
                for (int i = 101; i < 200; i++)
                {
                    if (!responseData.ContainsKey(i) ||!DB.MainDB.IsOpenMapOccupy(i))
                        showData.Add(mapCfgData[i]);
                }

                container.m_powerList.numItems = showData.Count;
                return;
            }

            if (showOnlyHostile)
            {
                foreach (var kv in responseData)
                {
                    // Enumeration stops at the first entry whose map id is 200 or more, in the
                    // dictionary's own order.
                    if (kv.Value.mapId >= 200)
                    {
                        break;
                    }

                    if (kv.Value.revenge == 1 && DB.MainDB.IsOpenMapOccupy(kv.Value.mapId))
                        showData.Add(kv.Value);
                }

                container.m_powerList.numItems = showData.Count;
                return;
            }

            // Each id prefers the server row and falls back to the default row. For example,
            // occupied map 105 shows its occupier, unoccupied 106 shows its boss, and ids with
            // neither are skipped.
            for (int i = 101; i < 200; i++)
            {
                MapDetailStruct data;
                responseData.TryGetValue(i, out data);
                if (data == null)
                {
                    MapDetailStruct cfgData;
                    mapCfgData.TryGetValue(i, out cfgData);
                    if (cfgData != null)
                        showData.Add(cfgData);
                }
                else
                {
                    showData.Add(data);
                }


            }

            container.m_powerList.numItems = showData.Count;
        }

        /// <summary>
        /// Takes the chapter of the next level and clamps it to at least the first WorldMap row's
        /// id plus 1. For example, a first id of 101 with chapter 101 gives 102.
        /// </summary>
        public void SetMaxMapId()
        {
            if (maxMapId != 0)
                return;

            var chapter = TableManager.GetLevelsFFHData(GetNextLv()).chapterId;
            var firstChapter = TableManager.GetTable<WorldMapBean>("WorldMap").Values.ToList()[0].id;
            maxMapId = Mathf.Clamp(chapter, firstChapter + 1, int.MaxValue);
        }

        private void OnClickItemGOBtn(int mapId)
        {
            // RefreshView is the close callback, so returning from the detail view requests fresh
            // data.
            Mvc.Open(MapDetailView.Name, new MapDetailView.Arg() { curMap = mapId, OnCloseCallBack = RefreshView} );
        }

        /// <summary>
        /// Returns 1001 before any stage is cleared, otherwise the next stage id, e.g. 1005 gives
        /// 1006.
        /// </summary>
        public int GetNextLv()
        {
            if (DB.MainDB.journeyInfo.minutiaId == 0)
            {
                return 1001;
            }
            else
            {
                return DB.MainDB.journeyInfo.minutiaId + 1;
            }
        }
    }
}
