/*
 * Caches the WorldMap table at Init and keeps per-map red-dot state in PlayerPrefs, under keys
 * built from the player id and the map id. SetBigMapRedIfPossible writes 0 for each openType 1 map
 * the journey has passed. HaveMapRed and IsRedMap treat a stored 0 as a dot, and ClearRedMap
 * changes an existing key to 1. Because a key is only written when absent, a cleared map stays
 * cleared across later calls. Init must run before the methods that loop over the cached array.
 */
using com.fentavan.mvc.model;
using game.tab;
using System.Linq;
using UnityEngine;

namespace game
{
    public class MapDB : BaseModel
    {
       private WorldMapBean[] mapCfgList;
        public override void Init()
        {
            mapCfgList = TableManager.GetTable<WorldMapBean>("WorldMap").Values.ToArray();
            GameLog.LiInfo($"初始化地图db: {mapCfgList.Length}");
        }
        /// <summary>
        /// 判断此地图是否与当前地图相邻
        /// </summary>
        /// <param name="mapId"></param>
        /// <returns></returns>
        public bool IsAdjacent(int mapId)
        {
            // Adjacency comes from the current map's mapLink entries; the current map id must
            // exist in the WorldMap table, since the row is not null-checked.
            var now = TableManager.GetWorldMapData(DB.MainDB.playerInfoStruct.map);
            for (int i = 0; i < now.mapLink.Count; i++)
            {
                if (now.mapLink[i].tid == mapId)
                {
                    return true;
                }
            }
            return false;
        }

        public void SetBigMapRedIfPossible()
        {
            for (int i = 0; i < mapCfgList.Length; i++)
            {
                WorldMapBean cfg = mapCfgList[i];
                string key = $"id={DB.MainDB.playerInfoStruct.id},mapId={cfg.id}";

                // Uses the same openType 1 rule as MainDB.IsOpenMap: openValue 1010 with minutiaId
                // 1011 writes the key, while 1010 does not.
                if (cfg.openType == 1 && DB.MainDB.journeyInfo.minutiaId > cfg.openValue && !PlayerPrefs.HasKey(key))
                {
                    PlayerPrefs.SetInt(key, 0);
                }
            }
        }




        /// <summary>
        /// 查看是否有大地图红点
        /// </summary>
        /// <returns></returns>
        public bool HaveMapRed()
        {
            for (int i = 0; i < mapCfgList.Length; i++)
            {
                WorldMapBean cfg = mapCfgList[i];
                string key = $"id={DB.MainDB.playerInfoStruct.id},mapId={cfg.id}";
                if (PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 查看此地图是否有红点
        /// </summary>
        /// <param name="mapId"></param>
        /// <returns></returns>
        public bool IsRedMap(int mapId)
        {
            string key = $"id={DB.MainDB.playerInfoStruct.id},mapId={mapId}";
            if (!PlayerPrefs.HasKey(key))
            {
                return false;
            }
            return PlayerPrefs.GetInt(key) == 0;
        }
        /// <summary>
        /// 消除此地图红点
        /// </summary>
        /// <param name="mapId"></param>
        public void ClearRedMap(int mapId)
        {
            string key = $"id={DB.MainDB.playerInfoStruct.id},mapId={mapId}";
            // Maps that have no key are skipped, so clearing never creates a key and never marks a
            // still-locked map.
            if (!PlayerPrefs.HasKey(key))
            {
                return;
            }
            PlayerPrefs.SetInt(key, 1);
        }
    }
}
