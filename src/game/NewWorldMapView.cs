/*
 * Shows the world map of chapter buttons, marks which maps the player has reached and who occupies
 * each, and sends the player into a chosen map. Init collects the map buttons from the content
 * pane. OnOpen registers the network, pinch and message listeners and requests the map list, and
 * OnClose removes them. Each GetAllMapInfo response rebuilds mapDataDict, then UpdateView redraws
 * the occupancy labels and masks and places the current-level icon. The filter and hide-name
 * buttons then restyle the buttons and labels that UpdateView produced, and pinch gestures rescale
 * the content while keeping the scroll percentages.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using Script.core.u3d.tick;
using UnityEngine;
using game.fairy;
using game.ui.WorldMap;

namespace game
{
	public class NewWorldMapView : FairyBaseView<UI_NewWorldMapView, MapDB, object>
	{
		public NewWorldMapView() : base()
        {
			resPath = "ui/WorldMap";
			this.layer = MvcConst.Main_Top_Layer;
			lv = MvcConst.View_Lv_1;
        }

        /// <summary>
        /// Full type name used as the key when code opens this view through Mvc.Open.
        /// </summary>
        public static readonly string Name = typeof(NewWorldMapView).FullName;

        /// <summary>
        /// Handle of the latest timer from UpdateCurIcon; OnClose clears it so that callback does
        /// not run after closing.
        /// </summary>
        private int tick;
        /// <summary>
        /// Map id to occupier name for every map the player may enter; an empty string means
        /// reachable but unoccupied. GoMapById refuses ids missing here.
        /// </summary>
        private Dictionary<int, string> mapDataDict = new Dictionary<int, string>();
        /// <summary>
        /// Map id, parsed from each button's data, to its button in the map content.
        /// </summary>
        private Dictionary<int, UI_MapBtn> mapBtnDict = new Dictionary<int, UI_MapBtn>();
        /// <summary>
        /// Masks laid over buttons whose map id has no entry in mapDataDict, keyed by map id.
        /// </summary>
        private Dictionary<int, UI_MapMask> mapMaskDict = new Dictionary<int, UI_MapMask>();
        /// <summary>
        /// Occupancy labels added to map buttons by the last UpdateView; they are disposed and
        /// rebuilt on each pass.
        /// </summary>
        private List<UI_MapInfo> mapInfoList = new List<UI_MapInfo>();
        /// <summary>
        /// Filter toggles; each filter handler turns the other one off, so at most one is on.
        /// </summary>
        private bool showMyOccupy;
        private bool showOnlyNoneOccupy;
        /// <summary>
        /// When set, UpdateOccupyInfo keeps a label visible only for the player's own maps, and
        /// only while the own-map filter is on.
        /// </summary>
        private bool hidePlayerName;
        /// <summary>
        /// Ids whose image has already been shifted, so repeated UpdateView calls move each image
        /// once.
        /// </summary>
        private HashSet<int> alignedMapIds = new HashSet<int>();
        /// <summary>
        /// Effect object created in Init and reparented onto the button of the player's current
        /// map.
        /// </summary>
        GameObject curLvIcon;
        /// <summary>
        /// Renderer of the current map's image; UpdateCurIcon sorts the icon two orders above it.
        /// </summary>
        MeshRenderer curMapMR;

        #region 缩放地图
        /// <summary>
        /// Zoom factor, kept between 0.4 and 1 by ScaleMap.
        /// </summary>
        private float curMapScale = 1f;
        /// <summary>
        /// Content size at scale 1, recorded after each map-info response; ScaleMap multiplies it
        /// by the current scale.
        /// </summary>
        private float mapContentW;
        private float mapContentH;
        #endregion
        public override void Init()
        {
            WorldMapBinder.BindAll();
            InitContainer(UI_NewWorldMapView.CreateInstance());

            container.m_occupyQueryBtn.onClick.Add(OnClickOccupyQueryBtn);
            container.m_forceRankBtn.onClick.Add(OnClickRankBtn);
            container.m_lastLevelBtn.onClick.Add(OnClickLastLvBtn);
            container.m_closeBtn.onClick.Add(OnClickCloseBtn);
            container.m_myOccupyBtn.onClick.Add(OnClickMyOccupyBtn);
            container.m_noneOccupyBtn.onClick.Add(OnClickNoneOccupyBtn);
            container.m_hideOccupyInfo.onClick.Add(OnClickHideOccupyBtn);
            
            // Only children that carry data and cast to a map button are taken; their data must
            // parse as an int and exist in the world map table.
            for (int i = 0; i < container.m_WorldMaps.m_content.numChildren; i++)
            {
                GObject child = container.m_WorldMaps.m_content.GetChildAt(i);
                if (child.data == null)
                {
                    continue;
                }
                UI_MapBtn comChild = FairyILRObject.Cast<UI_MapBtn>(child);
                if (comChild == null)
                {
                    continue;
                }
                int comp = int.Parse(comChild.data.ToString());
                mapBtnDict[comp] = comChild;
                comChild.onClick.Add(OnClickMapItem);
                comChild.m_img.SetSprite("atlas_world_map", TableManager.GetWorldMapData(comp).minMap);
            }
            // Created once here; UpdateView moves it under the current map's button.
            curLvIcon = ResourcesManager.CreateGameObject("uieffect/JourneyCurLv.prefab");

        }
        /// <summary>
        /// Answers the NewWorldMapViewMapTile message with the button for the map id in arg, or
        /// null when no button has that id; registered only between OnOpen and OnClose.
        /// </summary>
        private object GetNewWorldMapViewMapTile(object arg)
        {
            var id = XString.ToInt(arg.ToString());

            if (mapBtnDict.ContainsKey(id))
            {
                return mapBtnDict[id];
            }
            return null;
        }
        private void OnClickMapItem(EventContext context)
        {
            int id = int.Parse(FairyILRObject.Cast<UI_MapBtn>(context.sender).data.ToString());
			GoMapById(id);
        }

        /// <summary>
        /// Ignores maps absent from mapDataDict. Otherwise it requests the map switch, closes this
        /// view and opens the journey view. OccupyQueryView receives it too, so a map chosen there
        /// is entered the same way.
        /// </summary>
        void GoMapById(int mapId)
        {
			if (!mapDataDict.ContainsKey(mapId))
			{
				return;
			}

			game.protocol.SocketRequests.WorldMapUpdate(mapId, 0);
			Close();
			Mvc.Open(JourneyView.Name, null);
        }

		/// <summary>
		/// The response listener is added before the first request is sent; an OccupyMap_Change
		/// notification repeats the request.
		/// </summary>
		public override void OnOpen(object param)
		{
			OnMvc(NC.OccupyMap_Change, RequestData);
			netWebSocket.AddCmdListener(constant.CmdConst.S_GetAllMapInfo, OnGetAllMapInfo);
			HedgehogTeam.EasyTouch.EasyTouch.On_Pinch += ScaleMap;
			RequestData(null);
            
            MessageManager.AddListenFunc("NewWorldMapViewMapTile", this.GetNewWorldMapViewMapTile);
		}

		/// <summary>
		/// The argument is ignored, so this serves both as the notification handler and as the
		/// first call with null.
		/// </summary>
		private void RequestData(object data)
		{
			game.protocol.SocketRequests.GetAllMapInfo();
		}

		public override void OnClose()
		{
			UnityTick.timer.ClearTimer(tick);
            netWebSocket.RemoveCmdListener(constant.CmdConst.S_GetAllMapInfo, OnGetAllMapInfo);
			HedgehogTeam.EasyTouch.EasyTouch.On_Pinch -= ScaleMap;

            MessageManager.RemoveListenFunc("NewWorldMapViewMapTile");
        }

		/// <summary>
		/// Clamps into 1 to 3; 3.5 becomes 3 and 0.5 becomes 1.
		/// </summary>
		private float LimitScale(float value)
        {
			if(value > 3)
            {
				return 3;
            }
			else if(value < 1)
            {
				return 1;
            }
			return value;
        }

		void OnClickOccupyQueryBtn(EventContext context)
		{
			Mvc.Open(OccupyQueryView.Name, new OccupyQueryView.Arg()
			{
				GoMapById = GoMapById
			});
			AnalysisManager.instance.Send("YZ_SJDT_SLCX");
		}

		void OnClickRankBtn(EventContext context)
		{
			Mvc.Open(RankView.Name, new RankView.Arg()
			{
				defualtTab = 1
			});
			AnalysisManager.instance.Send("YZ_SJDT_SLPM");
		}

		void OnClickLastLvBtn(EventContext context)
		{
            // Enters the chapter that holds the next level, as given by GetNextLv.
            game.protocol.SocketRequests.WorldMapUpdate(TableManager.GetLevelsFFHData(GetNextLv()).chapterId, 0);
			Close();
			Mvc.Open(JourneyView.Name, null);
			AnalysisManager.instance.Send("YZ_SJDT_ZHGQ");
		}

		/// <summary>
		/// Rebuilds mapDataDict from scratch: each server map with its occupier, then every chapter
		/// from 101 up to the next level's chapter that the server left out, with an empty name. If
		/// the next level lies in chapter 103, ids 101 to 103 are always present.
		/// </summary>
		void OnGetAllMapInfo(object data)
		{
			var response = (proto.GetAllMapInfoResponse)data;

			mapDataDict.Clear();
			foreach (var item in response.maps)
			{
				mapDataDict[item.mapId] = item.occupyName;
			}

			int lastLv = TableManager.GetLevelsFFHData(GetNextLv()).chapterId;
			for (int i = 101; i <= lastLv; i++)
			{
				if (!mapDataDict.ContainsKey(i))
				{
					mapDataDict[i] = "";
				}
			}

            // Reached only when the next level's chapter is below 101 and the server sent no maps;
            // map 101 is then still made enterable.
            if (mapDataDict.Count == 0)
            {
                mapDataDict[101] = "";
            }
			UpdateView();
			
			// Dividing by the current scale stores the unscaled size; a 2000-wide pane at scale
			// 0.5 stores 4000.
			mapContentW = container.m_WorldMaps.scrollPane.contentWidth / curMapScale;
			mapContentH = container.m_WorldMaps.scrollPane.contentHeight / curMapScale;
		}

        /// <summary>
        /// Refreshes the buttons, then for chapters 101 to 200 either attaches an occupancy label
        /// to maps in mapDataDict or lays a mask over the others, and scrolls to the player's
        /// current map.
        /// </summary>
        private void UpdateView()
        {
            //item updateView
            for (int i = 0; i < container.m_WorldMaps.m_content.numChildren; i++)
            {
                GObject child = container.m_WorldMaps.m_content.GetChildAt(i);
                if (child.data == null)
                {
                    continue;
                }
                UI_MapBtn comChild = FairyILRObject.Cast<UI_MapBtn>(child);
                if (comChild == null)
                {
                    continue;
                }
                int comp = int.Parse(comChild.data.ToString());
                mapBtnDict[comp] = comChild;
                comChild.onClick.Add(OnClickMapItem);
                comChild.m_img.SetSprite("atlas_world_map", TableManager.GetWorldMapData(comp).minMap);
                // HashSet.Add returns false for ids already seen, so the image moves once by its
                // height minus the texture's original height; height 300 with original 260 shifts
                // it 40 in y.
                if (alignedMapIds.Add(comp))
                {
                Vector3 pos = comChild.m_img.position;
                pos.y += comChild.m_img.height - comChild.m_img.texture.originalSize.y;
                comChild.m_img.position = pos;
                }
            }
            
            // Container state 1 is used when occupation is open for the player, otherwise state 0.
            if (DB.MainDB.IsOpenOccupy())
            {
                container.m_c_state.selectedIndex = 1;
            }
            else
            {
                container.m_c_state.selectedIndex = 0;
            }

            //101-200关占领信息赋值
            foreach (var item in mapInfoList)
            {
                // Labels from the previous pass are disposed before new ones are made.
                item.Dispose();
            }
            mapInfoList.Clear();

            foreach (var item in mapMaskDict.Values)
            {
                item.Dispose();
            }

            for (int lv = 101; lv <= 200; lv++)
            {
                mapBtnDict.TryGetValue(lv, out var mapBtn);
                if (mapBtn == null)
                {
                    continue;
                }

                // For the player's current map, the icon is reparented at a fixed offset, its
                // renderer is kept for sorting, and the pane scrolls so the button sits 270 from
                // the left edge and is centred vertically: pane height 600 and button height 200
                // give posY = y - 200.
                if (DB.MainDB.playerInfoStruct.map == lv)
                {
                    curLvIcon.transform.parent = mapBtn.displayObject.gameObject.transform;
                    curLvIcon.transform.localPosition = new Vector3(135f,-160f);
                    curMapMR = mapBtn.m_img.image.gameObject.GetComponent<MeshRenderer>();

                    container.m_WorldMaps.scrollPane.posX = mapBtn.position.x - 270;
                    container.m_WorldMaps.scrollPane.posY = mapBtn.position.y - (container.m_WorldMaps.height - mapBtn.height) / 2;
                }

                if (mapDataDict.ContainsKey(lv))
                {
                    UI_MapInfo mapInfo = UIPackage.CreateObject("WorldMap", "MapInfo") as UI_MapInfo;
                    // State 1 only when occupation is open on this map and someone holds it; other
                    // labels keep their default state.
                    if (DB.MainDB.IsOpenMapOccupy(lv) && !string.IsNullOrEmpty(mapDataDict[lv]))
                    {
                        mapInfo.m_c_state.selectedIndex = 1;
                    }

                    // Not touchable, so clicks reach the map button beneath.
                    mapInfo.touchable = false;
                    mapInfoList.Add(mapInfo);
                    mapBtn.AddChild(mapInfo);
                    mapInfo.position = Vector3.zero;
                    mapInfo.m_playerName.text = mapDataDict[lv];
                    mapInfo.m_mapName.text = TableManager.GetWorldMapData(lv).name;
                }
                else
                {
                    UI_MapMask mask = UIPackage.CreateObject("WorldMap", "MapMask") as UI_MapMask;
                    // Masks go into the map content at the button's position, not into the button.
                    container.m_WorldMaps.m_content.AddChild(mask);
                    mask.position = mapBtn.position;
                    mapMaskDict[lv] = mask;
                }
            }
            // Called after the current map's renderer may have been set above.
            UpdateCurIcon();
        }

		void OnClickCloseBtn(EventContext context)
		{
			Close();
		}

		/// <summary>
		/// Toggles highlighting of the player's own maps. If the other filter is on, FireClick with
		/// clickCall false changes its button without running its handler, so its flag is cleared
		/// by hand. Each map in mapDataDict is reset to state 0, then matches go to state 1. A
		/// popup appears when the filter is turned on and nothing matches.
		/// </summary>
		void OnClickMyOccupyBtn()
		{
			showMyOccupy = !showMyOccupy;
			if (showOnlyNoneOccupy)
			{
				container.m_noneOccupyBtn.FireClick(true, false);
				showOnlyNoneOccupy = false;
			}

			bool show = false;			
			foreach (var item in mapDataDict)
			{
				mapBtnDict[item.Key].m_c_state.selectedIndex = 0;
				if (showMyOccupy && mapDataDict[item.Key] == DB.MainDB.playerInfoStruct.name)
				{					
					mapBtnDict[item.Key].m_c_state.selectedIndex = 1;
					show = true;
				}
			}
			if (!show && showMyOccupy)
			{
				Mvc.Open(MessagePopupView.Name, "当前没有占领的地图。");
			}

			UpdateOccupyInfo();
			AnalysisManager.instance.Send("YZ_SJDT_WDZL");
		}

		void OnClickNoneOccupyBtn()
		{
			showOnlyNoneOccupy = !showOnlyNoneOccupy;
			if (showMyOccupy)
			{
				container.m_myOccupyBtn.FireClick(true, false);
				showMyOccupy = false;
			}

			bool show = false;			
			foreach (var item in mapDataDict)
			{
				mapBtnDict[item.Key].m_c_state.selectedIndex = 0;
				// Unoccupied means open for occupation with an empty occupier name.
				if (DB.MainDB.IsOpenMapOccupy(item.Key) && showOnlyNoneOccupy && string.IsNullOrEmpty(mapDataDict[item.Key]))
				{			
					mapBtnDict[item.Key].m_c_state.selectedIndex = 1;
					show = true;
				}
			}
			if (!show && showOnlyNoneOccupy)
			{
				Mvc.Open(MessagePopupView.Name, "当前没有无主地区，请继续闯关。");
			}

			UpdateCurIcon();
			AnalysisManager.instance.Send("YZ_SJDT_WZDQ");
		}

		void OnClickHideOccupyBtn()
		{
			hidePlayerName = !hidePlayerName;
			UpdateOccupyInfo();
			AnalysisManager.instance.Send("YZ_SJDT_YCXX");
		}

		/// <summary>
		/// With names hidden, only the player's own labels stay in state 1 and only while the own
		/// filter is on; the rest drop to 0. With names shown, labels that have a name go to state
		/// 1 and empty ones keep their state.
		/// </summary>
		void UpdateOccupyInfo()
		{
			foreach (var item in mapInfoList)
			{
				if (hidePlayerName)
				{
					if (item.m_playerName.text == DB.MainDB.playerInfoStruct.name && showMyOccupy)
					{
						item.m_c_state.selectedIndex = 1;
					}
					else
					{
						item.m_c_state.selectedIndex = 0;
					}
				}
				else
				{
					if (!string.IsNullOrEmpty(item.m_playerName.text))
					{
						item.m_c_state.selectedIndex = 1;
					}
				}
			}
		}

        public void UpdateCurIcon()
        {
            // Deferred on the shared timer; the icon is sorted two above the current map image,
            // and nothing happens when no current map was found.
            tick = UnityTick.timer.DoOnce(100, () =>
             {
                 if (curMapMR != null)
                 {
                     curLvIcon.GetComponent<SpriteRenderer>().sortingOrder = curMapMR.sortingOrder + 2;
                 }
             });
        }

		private int GetCurLv()
		{
			if (DB.MainDB.journeyInfo.minutiaId == 0)
			{
				return 1001;
			}
			return DB.MainDB.journeyInfo.minutiaId;
		}

		/// <summary>
		/// Next level after the journey's progress: 1005 gives 1006. With no progress it returns
		/// 1001 itself, not 1002.
		/// </summary>
		private int GetNextLv()
		{
			if (DB.MainDB.journeyInfo.minutiaId == 0)
			{
				return 1001;
			}
			return DB.MainDB.journeyInfo.minutiaId + 1;
		}

        /// <summary>
        /// Cancels dragging, adds a two-thousandth of the pinch delta to the scale, clamped to
        /// 0.4–1, resizes the content from the unscaled size and restores the scroll percentages; a
        /// delta of 200 at scale 0.8 gives 0.9.
        /// </summary>
        private void ScaleMap(HedgehogTeam.EasyTouch.Gesture gesture)
        {
            container.m_WorldMaps.scrollPane.CancelDragging();
            float posX = container.m_WorldMaps.scrollPane.percX;
            float posY = container.m_WorldMaps.scrollPane.percY;
            curMapScale += gesture.deltaPinch / 2000;
            curMapScale = Mathf.Clamp(curMapScale, 0.4f, 1f);
            container.m_WorldMaps.m_content.SetScale(curMapScale, curMapScale);
            container.m_WorldMaps.scrollPane.SetContentSize(mapContentW * curMapScale, mapContentH * curMapScale);
            container.m_WorldMaps.scrollPane.percX = posX;
            container.m_WorldMaps.scrollPane.percY = posY;
        }
	}
}
