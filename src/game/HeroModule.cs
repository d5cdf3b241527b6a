/*
 * Handles hero-related server replies and pushes on the client. Each callback registered in Init
 * casts its payload to the matching response type and writes the result into the hero store
 * (selfDB), sometimes through DB.HeroDB, DB.EquipDB, DB.BagDB and DB.NewHeroDB. The common pattern
 * is to overwrite one hero's net fields, refresh its base and battle attributes from the structs
 * the server sends, and keep heroEquipPairs (worn equipment keyed by equipment uid) in sync.
 * TakeServer sends five initial list requests. The bag, up-list and echo-list replies each report
 * Loading_Init_Finish with their own tag. Echo link and break changes request the echo list again
 * so the cached response is rebuilt from the server.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.constant;
using game.model;
using game.protocol;
using game.proto;
using LitJson;
using System;
using System.Collections.Generic;
using System.Linq;
using Script.core.fairy;
using UnityEngine;

namespace game {

    /// <summary>
    /// Handlers run only when their command arrives, and none of them checks the payload type, so
    /// each one depends on the command-to-response pairing set up in Init.
    /// </summary>
    public class HeroModule : FairyBaseModule<HeroDB> {
        /// <summary>
        /// Registers one handler per server command. The cast inside each handler must match the
        /// response type the server sends for that command, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public override void Init() {
            onCmd(CmdConst.S_GetHeroUpList, GetHeroUpList);
            onCmd(CmdConst.S_GetHeroBagList, GetHeroBagList);
            onCmd(CmdConst.S_HeroUpBurst, HeroUpBurst);
            onCmd(CmdConst.S_HeroReplace, HeroReplace);
            onCmd(CmdConst.S_GatherHeroList, GatHeroList);
            onCmd(CmdConst.S_HeroUpLv, HeroUpLv);
            onCmd(CmdConst.S_HeroAwaken, HeroAwaken);
            onCmd(CmdConst.S_HeroWash, HeroWash);
            onCmd(CmdConst.S_DrawGatherHero, DrawGatherHero);
            onCmd(CmdConst.S_GetHeroEquipList, GetHeroEquipList);
            onCmd(CmdConst.S_WearHeroEquip, WearHeroEquip);
            onCmd(CmdConst.S_DisboardHeroEquip, DisboardHeroEquip);
            onCmd(CmdConst.S_ReplaceHeroEquip, ReplaceHeroEquip);
            onCmd(CmdConst.S_PushHeroBagInfo, PushHeroBagInfo);
            onCmd(CmdConst.S_IntensifyHeroEquip, IntensifyHeroEquip);
            onCmd(CmdConst.S_CultivateHeroEquip, CultivateHeroEquip);
            onCmd(CmdConst.S_ReplaceEquipAttribute, ReplaceEquipAttribute);
            onCmd(CmdConst.S_HeroBreakDown, HeroBreakDown);
            onCmd(CmdConst.S_PushGatherHero, PushGatherHero);

            onCmd(CmdConst.S_GetHeroNextAttribute, GetHeroNextAttribute);
            onCmd(CmdConst.S_FastWearEquip, FastWearEquip);
            onCmd(CmdConst.S_HeroTalentAction, HeroTalentAction);
            onCmd(CmdConst.S_PushFetterAttribute, PushFetterAttribute);
            onCmd(CmdConst.S_FastDisboardHeroEquip, FastDisboardHeroEquip);
            onCmd(CmdConst.S_PushHeroRank, PushHeroRank);
            onCmd(CmdConst.S_PushHeroEchoInfo, PushHeroEchoInfo);

            onCmd(CmdConst.S_HeroEchoLink, HeroEchoLink);
            onCmd(CmdConst.S_HeroEchoBreak, HeroEchoBreak);

            onCmd(CmdConst.S_ResolveConfirm, ResolveHero);
            onCmd(CmdConst.S_HeroEchoList, HeroEchoList);

            //在缘分面板打开的时候更新一遍缘分信息
            Mvc.On(NC.HeroView_Open, SetHeroFetterData);

            // 跨界面模块tasksever来源是遮罩+菊花，除了跨断开重连不会走这里
            // 所以，每次重连都询问属性buff信息
            isReconnectTaskServer = true;
        }

        /// <summary>
        /// Drops each returned id from the worn-equipment map. The ContainsKey guard skips ids that
        /// are not currently worn, and an empty list changes nothing.
        /// </summary>
        void ResolveHero(object data)
        {
            var lists = ((ResolveConfirmResponse)data).ids;
            for (int i = 0; i < lists.Count; i++)
            {
                var equipId = lists[i];
                if (selfDB.heroEquipPairs.ContainsKey(equipId))
                {
                    selfDB.heroEquipPairs.Remove(equipId);
                }
            }
        }

        /// <summary>
        /// Replaces any earlier echo-list response and reports this loading step as finished.
        /// Because the link, break and push handlers request this list again, the finish notice is
        /// also sent after every echo change.
        /// </summary>
        void HeroEchoList(object data)
        {
            GameLog.WenDebug("module-共鸣列表返回");
            selfDB.heroEchoListResponse = (HeroEchoListResponse)data;
            Mvc.Send(NC.Loading_Init_Finish, "HeroEchoList");
        }

        /// <summary>
        /// Applies the server's post-break level and talent to the hero, refreshes its attributes,
        /// and removes the listed equipment ids from the worn map. The looked-up hero is used
        /// without a null check, so tempData.id must resolve to a hero already in the store.
        /// </summary>
        void HeroEchoBreak(object data)
        {
            GameLog.WenDebug("Heromodule-取消共鸣");
            var tempData = (HeroEchoBreakResponse)data;
            HeroUpModel hero = selfDB.GetHeroUpModelByUID(tempData.id);
            hero.netData.heroLv = tempData.heroLv;
            hero.netData.talent = tempData.talent;
            DB.HeroDB.SetUpHeroBaseAttr(tempData.basicStruct);
            DB.HeroDB.SetUpHeroBattleAttr(tempData.fightStrcut);
            var lists = tempData.ids;
            for (int i = 0; i < lists.Count; i++) {
                var equipId = lists[i];
                if (selfDB.heroEquipPairs.ContainsKey(equipId)) {
                    selfDB.heroEquipPairs.Remove(equipId);
                }
            }
            // The reply to this request is handled by HeroEchoList, which refreshes the cached
            // heroEchoListResponse to reflect the break.
            SocketRequests.HeroEchoList();
        }

        /// <summary>
        /// Does the same as HeroEchoBreak, minus the equipment removal: level and talent come from
        /// the response, then attributes are refreshed and the echo list is fetched again.
        /// </summary>
        void HeroEchoLink(object data)
        {
            GameLog.WenDebug("Heromodule-共鸣成功");
            var tempData = (HeroEchoLinkResponse)data;
            HeroUpModel hero = selfDB.GetHeroUpModelByUID(tempData.id);
            hero.netData.heroLv = tempData.heroLv;
            hero.netData.talent = tempData.talent;
            DB.HeroDB.SetUpHeroBaseAttr(tempData.basicStruct);
            DB.HeroDB.SetUpHeroBattleAttr(tempData.fightStrcut);
            SocketRequests.HeroEchoList();
        }

        /// <summary>
        /// Covers several heroes in one push. Each list entry overwrites one hero's level, talent
        /// and attributes. Then ids leave the worn-equipment map, bagIds are deleted from the
        /// equipment bag, and finally the echo list is refreshed.
        /// </summary>
        void PushHeroEchoInfo(object data)
        {
            var tempData = (PushHeroEchoInfoResponse)data;
            for (int i = 0; i < tempData.list.Count; i++) {
                var info = tempData.list[i];
                HeroUpModel hero = selfDB.GetHeroUpModelByUID(info.id);
                hero.netData.heroLv = info.heroLv;
                hero.netData.talent = info.talent;
                DB.HeroDB.SetUpHeroBaseAttr(info.basicStruct);
                DB.HeroDB.SetUpHeroBattleAttr(info.fightStrcut);
            }

            var lists = tempData.ids;
            for (int i = 0; i < lists.Count; i++) {
                var equipId = lists[i];
                if (selfDB.heroEquipPairs.ContainsKey(equipId)) {
                    selfDB.heroEquipPairs.Remove(equipId);
                }
            }

            // Bag ids are deleted without a membership check, unlike the worn ids above.
            var bagLists = tempData.bagIds;
            for (int i = 0; i < bagLists.Count; i++) {
                var equipId = bagLists[i];
                DB.EquipDB.DelEquipOrWing(equipId);
            }

            SocketRequests.HeroEchoList();
        }

        /// <summary>
        /// Pairs heroIdArray and rankArray by index, so rankArray must be at least as long as
        /// heroIdArray. Ids that DB.NewHeroDB does not know are skipped, so the stored list can be
        /// shorter. Example: ids [A, B, C] with ranks [3, 1, 7] and B unknown give (A,3) and (C,7).
        /// </summary>
        void PushHeroRank(object data)
        {
            var tempData = (PushHeroRankResponse)data;
            List<MyHeroRankStruct> rankDatas=new List<MyHeroRankStruct>();
            for (int i = 0; i < tempData.heroIdArray.Length; i++) {
                var hero =DB.NewHeroDB.GetHero(tempData.heroIdArray[i]);
                if (hero!=null)
                {
                    MyHeroRankStruct rankData=new MyHeroRankStruct();
                    rankData.heroId = tempData.heroIdArray[i];
                    rankData.rank = tempData.rankArray[i];
                    rankDatas.Add(rankData);
                    GameLog.LiInfo($"{hero.name}排名: {tempData.rankArray[i]}");
                }
            }
            
            DB.NewHeroDB.SetHeroRankData(rankDatas);
        }

        /// <summary>
        /// Refreshes the hero's battle stats, then removes every worn entry whose heroUpUid matches
        /// the hero in the response.
        /// </summary>
        void FastDisboardHeroEquip(object data)
        {
            var tempData = (FastDisboardHeroEquipResponse)data;

            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);

            List<string> needRemove = new List<string>();
            // Loops over a snapshot and collects keys first, so the map is not modified while it
            // is being enumerated.
            foreach (var pair in selfDB.heroEquipPairs.ToArray()) {
                if (pair.Value.heroUpUid == tempData.heroUpUid) {
                    needRemove.Add(pair.Key);
                }
            }
            
            for (int i = 0; i < needRemove.Count; i++) {
                selfDB.heroEquipPairs.Remove(needRemove[i]);
            }
        }

        /// <summary>
        /// Replaces both fetter lists wholesale with the pushed values instead of merging them.
        /// </summary>
        void PushFetterAttribute(object data) {
            var tempData = (PushFetterAttributeResponse) data;
            selfDB.fetterAttrList = tempData.attrList;
            selfDB.fetterIdList = tempData.fetterIds;
        }

        /// <summary>
        /// Bound to NC.HeroView_Open in Init, so fetter data is recomputed each time the hero view
        /// opens. The event payload is ignored.
        /// </summary>
        public void SetHeroFetterData(object data) {
            selfDB.SetHeroFetterData();
        }
        /// <summary>
        /// Stores the remaining talent points, then asks the server for the hero's fight and
        /// next-level attributes. Those replies come back later, so the base and battle attributes
        /// from this response are applied first.
        /// </summary>
        void HeroTalentAction(object data) {
            var tempData = (HeroTalentActionResponse) data;
            HeroUpModel hero = selfDB.GetHeroUpModelByUID(tempData.heroUpId);
            GameLog.WenDebug("剩余点数：" + tempData.talent);
            hero.netData.talent = tempData.talent;
            SocketRequests.GetHeroFightAttribute(tempData.heroUpId);
            // The reply goes to GetHeroNextAttribute, which only broadcasts UpDate_UpFightPower.
            SocketRequests.GetHeroNextAttribute(tempData.heroUpId);
            selfDB.SetUpHeroBaseAttr(tempData.basicStruct);
            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);
        }

        /// <summary>
        /// Writes each equipped item with indexer assignment, so an item already in the worn map is
        /// overwritten rather than added a second time.
        /// </summary>
        void FastWearEquip(object data)
        {
            var tempData = (FastWearEquipResponse)data;

            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);

            for (int i = 0; i < tempData.equipStruct.Count; i++) {
                var equip = tempData.equipStruct[i];
                selfDB.heroEquipPairs[equip.heroEquipStruct.heroEquipUid] = equip.heroEquipStruct;
                GameLog.LiInfo("替换" + equip.heroEquipStruct.heroEquipUid);
                // Sets the bag item's uid to "1" in PlayerPrefs, the same flag WearHeroEquip sets
                // when a single item is worn.
                PlayerPrefs.SetString(equip.heroEquipStruct.equipBagUid, "1");
            }

            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);
            
            GameLog.LiInfo("一键穿戴成功");
            
        }

        /// <summary>
        /// Ignores the response content. Its arrival only tells views to refresh fight power.
        /// </summary>
        void GetHeroNextAttribute(object data)
        {
            Mvc.Send(NC.UpDate_UpFightPower, null);
        }
        
        /// <summary>
        /// Records a newly obtained hero in the collection. The IsGettedInManual check keeps
        /// repeated pushes for the same id from adding it again.
        /// </summary>
        void PushGatherHero(object data)
        {
            var tempData = (PushGatherHeroResponse)data;

            if (!DB.HeroDB.IsGettedInManual(tempData.heroId)) {
                DB.HeroDB.AddManuaGetted(tempData.heroId, true);
            }
        }

        /// <summary>
        /// Removes bag heroes only when msg is 1. Any other value leaves the bag untouched, though
        /// idList is still logged.
        /// </summary>
        void HeroBreakDown(object data)
        {
            var tempData = (HeroBreakDownResponse)data;
            GameLog.WenDebug("英雄分解");
            GameLog.WenDebug("分解传回来的长度："+tempData.idList.Count);
            if (tempData.msg == 1)
            {
                selfDB.RemoveBagRange(tempData.idList);
            }
        }
        
        /// <summary>
        /// Replace, cultivate and intensify all update only battle attributes and leave the
        /// worn-equipment map unchanged.
        /// </summary>
        void ReplaceEquipAttribute(object data)
        {
            var tempData = (ReplaceEquipAttributeResponse)data;
            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);
        }
        
        void CultivateHeroEquip(object data)
        {
            var tempData = (CultivateHeroEquipResponse)data;
            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);
        }
        
        void IntensifyHeroEquip(object data)
        {
            var tempData = (IntensifyHeroEquipResponse)data;
            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);
        }

        void PushHeroBagInfo(object data)
        {

        }

        /// <summary>
        /// Swaps worn equipment. The old worn uid leaves the map, and so does the bag-side uid when
        /// one is sent. The previous wearer's stats are refreshed if previousStrcut is present,
        /// then the current hero's stats and the new entry are written.
        /// </summary>
        void ReplaceHeroEquip(object data)
        {
            var tempData = (ReplaceHeroEquipResponse)data;

            if (selfDB.heroEquipPairs.ContainsKey(tempData.heroEquipUid)) {
                selfDB.heroEquipPairs.Remove(tempData.heroEquipUid);
            }

            if (tempData.bagHeroEquipUid != null && selfDB.heroEquipPairs.ContainsKey(tempData.bagHeroEquipUid)) {
                selfDB.heroEquipPairs.Remove(tempData.bagHeroEquipUid);
            }

            // previousStrcut is applied before fightStrcut, so if both describe the same hero, the
            // current stats are the ones kept.
            if (tempData.previousStrcut != null) {
                selfDB.SetUpHeroBattleAttr(tempData.previousStrcut);
            }

            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);

            selfDB.heroEquipPairs[tempData.heroEquipStruct.heroEquipUid] = tempData.heroEquipStruct;

            GameLog.LiInfo("替换" + tempData.heroEquipStruct.heroEquipUid);
        }

        /// <summary>
        /// Removes the unequipped item from the worn map and refreshes the wearer's battle stats.
        /// </summary>
        void DisboardHeroEquip(object data)
        {
            var tempData = (DisboardHeroEquipResponse)data;
            selfDB.heroEquipPairs.Remove(tempData.heroEquipId);
            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);
        }

        /// <summary>
        /// Adds the newly worn item and drops the entry keyed by the response's heroEquipUid. It
        /// refreshes the previous and then the current wearer's stats, then recomputes bag red
        /// points and notifies the world-bag and bag-full views, since the item has left the bag.
        /// </summary>
        void WearHeroEquip(object data)
        {
            var tempData = (WearHeroEquipResponse)data;
            PlayerPrefs.SetString(tempData.heroEquipStruct.equipBagUid, "1");
            // Uses Add, unlike the indexer writes in FastWearEquip and ReplaceHeroEquip.
            selfDB.heroEquipPairs.Add(tempData.heroEquipStruct.heroEquipUid, tempData.heroEquipStruct);

            if (selfDB.heroEquipPairs.ContainsKey(tempData.heroEquipUid)) {
                selfDB.heroEquipPairs.Remove(tempData.heroEquipUid);
            }

            if (tempData.previousStrcut != null) {
                selfDB.SetUpHeroBattleAttr(tempData.previousStrcut);
            }

            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);

            DB.BagDB.InitBagPointData(1);
            Mvc.Send(NC.WorldBag_RedPoint, null);
            Mvc.Send(NC.Bag_Full, null);
            GameLog.LiInfo("穿戴" + tempData.heroEquipStruct.heroEquipUid);
        }

        /// <summary>
        /// Fills the worn-equipment map at login with Add, and the map is not cleared first.
        /// </summary>
        void GetHeroEquipList(object data) {
            var tempData = (GetHeroEquipListResponse)data;

            for (int i = 0; i < tempData.heroEquipList.Count; i++) {
                var equip = tempData.heroEquipList[i];
                selfDB.heroEquipPairs.Add(equip.heroEquipUid, equip);
            }
            
            GameLog.LiInfo(string.Format("初始化英雄装备穿戴表, 数量: {0}", tempData.heroEquipList.Count));
        }

        /// <summary>
        /// Marks the collection reward for this hero id as claimed.
        /// </summary>
        void DrawGatherHero(object data) {
            var tempData = (DrawGatherHeroResponse)data;
           
            selfDB.AddManualDraw(tempData.heroId,true);
            GameLog.LiInfo(string.Format("图鉴tid={0}奖励领取成功", tempData.heroId));
        }

        /// <summary>
        /// Logs the old and new wash and rebirth levels before overwriting them, so the log must
        /// run before the assignments below.
        /// </summary>
        void HeroWash(object data) {
            var tempData = (HeroWashResponse)data;
            HeroUpModel hero = selfDB.GetHeroUpModelByUID(tempData.id);
            GameLog.LiInfo(string.Format("{0}: 洗髓前等级={1}, 洗髓后前等级={2}, 转生前等级={3}, 转生后等级={4}"
                , tempData.id, hero.netData.washLv, tempData.washLv, hero.netData.rebirthLv
                , tempData.rebirthLv));
            hero.netData.washLv = tempData.washLv;
            hero.netData.rebirthLv = tempData.rebirthLv;
            selfDB.SetUpHeroBaseAttr(tempData.basicStruct);
            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);
        }

        /// <summary>
        /// Awakening consumes bag heroes. Each heroBagId is removed from the bag, then attributes
        /// are set and fetter data and its red-dot state are recomputed.
        /// </summary>
        void HeroAwaken(object data) {
            var tempData = (HeroAwakenResponse)data;
            HeroUpModel hero = selfDB.GetHeroUpModelByUID(tempData.id);
            GameLog.LiInfo(string.Format("{0}: 觉醒前lv={1}, 觉醒后lv={2}", tempData.id, hero.netData.awakenLv
                , tempData.awakenLv));
            hero.netData.awakenLv = tempData.awakenLv;
            hero.netData.aptitude = tempData.aptitude;
            hero.netData.talent = tempData.talent;
            
            for (int i = 0; i < tempData.heroBagId.Length; i++) {
                var heroBagId = tempData.heroBagId[i];
                selfDB.RemoveBag(heroBagId);
            }
            
            selfDB.SetUpHeroBaseAttr(tempData.basicStruct);
            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);
            selfDB.UpdataHeroFetterData();
            selfDB.SetHeroFetterRed();
        }

        /// <summary>
        /// Overwrites level and talent, then refreshes attributes. Unlike awaken and deploy,
        /// level-up does not recompute fetters.
        /// </summary>
        void HeroUpLv(object data) {
            var tempData = (HeroUpLvResponse)data;
            HeroUpModel hero = selfDB.GetHeroUpModelByUID(tempData.id);
            GameLog.LiInfo(string.Format("{0}: 升级前lv={1}, 升级后lv={2}", tempData.id, hero.netData.heroLv
                , tempData.heroLv));
            hero.netData.heroLv = tempData.heroLv;
            hero.netData.talent = tempData.talent;
            selfDB.SetUpHeroBaseAttr(tempData.basicStruct);
            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);
        }

        /// <summary>
        /// Sends the five initial list requests. Their replies are handled by GetHeroBagList,
        /// GetHeroUpList, GatHeroList, GetHeroEquipList and HeroEchoList.
        /// </summary>
        public override void TakeServer() {
            SocketRequests.GetHeroBagList();
            SocketRequests.GetHeroUpList();
            SocketRequests.GatherHeroList();
            SocketRequests.GetHeroEquipList();
            SocketRequests.HeroEchoList();
        }
        
         /// <summary>
         /// heroIds are recorded with AddManualDraw and allHeroIds with AddManuaGetted. The logged
         /// count comes from GetUpCount, not from either array.
         /// </summary>
         void GatHeroList(object data) {
            var tempData = (GatherHeroListResponse)data; ;

            // heroIds
            for (int i = 0; i < tempData.heroIds.Length; i++) {
                var upId = tempData.heroIds[i];
                selfDB.AddManualDraw(upId, true);
            }

            // allHeroIds
            for (int i = 0; i < tempData.allHeroIds.Length; i++) {
                var getterId = tempData.allHeroIds[i];
                selfDB.AddManuaGetted(getterId, true);
            }
            GameLog.LiInfo(string.Format("初始化图鉴英雄, 获取数量: {0}", selfDB.GetUpCount()));
        }

        /// <summary>
        /// Points a slot's bagData and heroBagId at a different bag hero, and takes aptitude and
        /// attributes from the server. Both lookups are dereferenced directly, so both uids must
        /// already be in the store.
        /// </summary>
        void HeroReplace(object data) {
            var tempData = (HeroReplaceResponse)data;
            HeroUpModel heroUpModel = selfDB.GetHeroUpModelByUID(tempData.heroUpId);
            HeroBagModel heroBagModel = selfDB.GetHeroBagModelByUID(tempData.heroBagId);
            heroUpModel.bagData = heroBagModel;
            heroUpModel.netData.aptitude = tempData.aptitude;
            heroUpModel.netData.heroBagId = heroBagModel.netData.id;
            selfDB.SetUpHeroBaseAttr(tempData.basicStruct);
            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);
            GameLog.LiInfo("替换");
        }

        /// <summary>
        /// Deploys a hero: AddUp inserts it, attributes are set, and fetter data and its red-dot
        /// state are recomputed because the lineup has changed.
        /// </summary>
        void HeroUpBurst(object data) {
            var tempData = (HeroUpBurstResponse)data;
            selfDB.AddUp(tempData.upstruct);
            selfDB.SetUpHeroBaseAttr(tempData.basicStruct);
            selfDB.SetUpHeroBattleAttr(tempData.fightStrcut);
            GameLog.LiInfo("上阵");
            selfDB.UpdataHeroFetterData();
            selfDB.SetHeroFetterRed();
        }

        /// <summary>
        /// Adds the up list, then applies every base and fight struct in the response, then reports
        /// "HeroUpModule" to the loader.
        /// </summary>
        void GetHeroUpList(object data) {
            var tempData = (GetHeroUpListResponse)data;
            selfDB.AddUpRange(tempData.list);

            for (int i = 0; i < tempData.basicList.Count; i++) {
                var basic = tempData.basicList[i];
                selfDB.SetUpHeroBaseAttr(basic);
            }

            for (int i = 0; i < tempData.fightList.Count; i++) {
                var fight = tempData.fightList[i];
                selfDB.SetUpHeroBattleAttr(fight);
            }

            GameLog.LiInfo(string.Format("初始化上阵英雄, 获取数量: {0}", selfDB.GetUpCount()));
            
            // 等待初始化完成
            Mvc.Send(NC.Loading_Init_Finish, "HeroUpModule");
        }

        /// <summary>
        /// Loads bag heroes, recomputes bag red points, and stores the slot count from amount
        /// before reporting "HeroModule" to the loader.
        /// </summary>
        void GetHeroBagList(object data) {
            GetHeroBagListResponse tempData = (GetHeroBagListResponse) data;
            selfDB.AddBagRange(tempData.bagList);
            
            DB.BagDB.InitBagPointData(1);
            
            selfDB.heroBagAmount = tempData.amount;
            GameLog.LiInfo("打印背包格子数量："+tempData.amount);
            GameLog.LiInfo(string.Format("初始化背包英雄, 获取数量: {0}", selfDB.GetBagCount()));
            Mvc.Send(NC.Loading_Init_Finish, "HeroModule");
        }
    }
}
