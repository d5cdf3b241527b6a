/*
 * Keeps the player's equipment in memory and answers questions about it: which pieces can be sold
 * or auctioned, how many levels added experience buys, which pieces pass a set of filters, and
 * what unloading costs. Each piece is held twice, in a dictionary keyed by uid for lookup and in a
 * list for ordered scans, and every method that adds, replaces or removes a piece touches both so
 * they stay in step. Network data enters through AddEquip or AddEquipRange, and later calls change
 * lock, level or whole models by uid. The filter methods chain private screens, where each screen
 * narrows the result of the one before.
 */
namespace game {
    using com.fentavan.mvc.model;
    using game.proto;
    using game.tab;
    using Script.game.constant;
    using System;
    using System.Collections.Generic;

    public class NewEquipDB : BaseModel {
        /// <summary>
        /// Lookup index by uid; it holds the same model objects as the list below, so a change made
        /// through either one is seen by both.
        /// </summary>
        private Dictionary<string, NewEquipModel> dic = new Dictionary<string, NewEquipModel>();
        /// <summary>
        /// Ordered store used by every scan; new pieces are appended, so scans see pieces in the
        /// order they arrived.
        /// </summary>
        private List<NewEquipModel> list = new List<NewEquipModel>();
        /// <summary>
        /// Upgrade table rows read by GetEquipCanLvUpNum; rows are matched by level, quality and
        /// pos, and are used in the order they are stored here.
        /// </summary>
        public List<XqEquipIntensifyBean> equipIntensifyList = new List<XqEquipIntensifyBean>();
        /// <summary>
        /// Backing value for BagGridCount; the setter keeps it at zero or above.
        /// </summary>
        private int bagGridCount;
        public EquipMakeTipView.Arg equipMakeArg;

        /// <summary>
        /// Builds a fresh model from the network struct and stores it under its id. If the id is
        /// already known, the old object is taken out of the list first, so resending a piece
        /// replaces it instead of leaving a second copy, and the new object goes to the end of the
        /// list. When the model reports a hero, that hero is told the uid through SetEquip. Returns
        /// the new model.
        /// </summary>
        public NewEquipModel AddEquip(EquipBagStruct netData) {
            if (this.dic.ContainsKey(netData.id)) {
                this.list.Remove(this.dic[netData.id]);
            }
            NewEquipModel item = new NewEquipModel();
            item.SetNetData(netData);
            this.dic[netData.id] = item;
            this.list.Add(item);
            if (item.Hero() != null) {
                item.Hero().SetEquip(item.uid);
            }
            return item;
        }

        /// <summary>
        /// Feeds each struct through AddEquip in order, so when the batch holds the same id twice
        /// the later entry is the one that is kept.
        /// </summary>
        public void AddEquipRange(List<EquipBagStruct> list) {
            GameLog.DADDebug("收到批量装备");
            for (int i = 0; i < list.Count; i++) {
                EquipBagStruct bag = list[i];
                this.AddEquip(bag);
            }
        }

        /// <summary>
        /// True only when target's fightPower is strictly higher; equal power gives false.
        /// </summary>
        private bool IsMorePowerEquip(NewEquipModel current, NewEquipModel target) {
            return (target.fightPower > current.fightPower);
        }

        /// <summary>
        /// Looks up the sell row for the piece's part and passes if any one of the first five
        /// level/score tiers is met, meaning both the level and the fightPower reach that tier. The
        /// row must therefore hold at least five tiers. For example, with tier 0 at lv 40 and score
        /// 1000, a level 45 piece with power 900 fails that tier but can still pass a later one.
        /// Returns false when the part has no sell row.
        /// </summary>
        public bool IsCanAuction(NewEquipModel model) {
            EquipSellBean equipSellData = TableManager.GetEquipSellData(model.partTid);
            if (equipSellData != null) {
                if ((model.lv >= equipSellData.equip_lv_score[0].lv) && (model.fightPower >= equipSellData.equip_lv_score[0].score)) {
                    return true;
                }
                if ((model.lv >= equipSellData.equip_lv_score[1].lv) && (model.fightPower >= equipSellData.equip_lv_score[1].score)) {
                    return true;
                }
                if ((model.lv >= equipSellData.equip_lv_score[2].lv) && (model.fightPower >= equipSellData.equip_lv_score[2].score)) {
                    return true;
                }
                if ((model.lv >= equipSellData.equip_lv_score[3].lv) && (model.fightPower >= equipSellData.equip_lv_score[3].score)) {
                    return true;
                }
                if ((model.lv >= equipSellData.equip_lv_score[4].lv) && (model.fightPower >= equipSellData.equip_lv_score[4].score)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only acts when the uid is known. It sets the level on the dictionary entry and on every
        /// list entry with that uid, so both stores agree even if they hold different objects.
        /// </summary>
        public void EquipLvUpdate(string uid, int lv) {
            if (this.dic.ContainsKey(uid)) {
                this.dic[uid].intensifyLevel = lv;
                for (int i = 0; i < this.list.Count; i++) {
                    if (this.list[i].uid == uid) {
                        this.list[i].intensifyLevel = lv;
                    }
                }
            }
        }

        /// <summary>
        /// Lock state 0 makes the piece selectable again (optionalState 0), and any other value
        /// marks it -1, which RestoreEquipSelect will not reset. Both stores are updated, and the
        /// dictionary entry is returned.
        /// </summary>
        public NewEquipModel EquipLockStateUpdata(string uid, int lockState) {
            if (this.dic.ContainsKey(uid)) {
                this.dic[uid].haveLock = lockState;
                this.dic[uid].optionalState = (lockState == 0) ? 0 : -1;
            }
            for (int i = 0; i < this.list.Count; i++) {
                if (this.list[i].uid == uid) {
                    this.list[i].haveLock = lockState;
                    this.list[i].optionalState = (lockState == 0) ? 0 : -1;
                }
            }
            return this.dic[uid];
        }

        /// <summary>
        /// Returns the sell row's least value for the piece's part, or 999 when that part has no
        /// sell row.
        /// </summary>
        public int GetEquipAuctionFloorPrice(NewEquipModel equip) {
            EquipSellBean equipSellData = TableManager.GetEquipSellData(equip.partTid);
            if (equipSellData != null) {
                return equipSellData.least;
            }
            return 0x3e7;
        }

        /// <summary>
        /// Loads the sell row for each of the six parts once, before the loop, so the rows are not
        /// looked up again for every piece.
        /// </summary>
        public List<NewEquipModel> GetCanSellEquipList() {
            EquipSellBean equipSellData = TableManager.GetEquipSellData(EquipConst.weapon);
            EquipSellBean bean2 = TableManager.GetEquipSellData(EquipConst.clothes);
            EquipSellBean bean3 = TableManager.GetEquipSellData(EquipConst.trousers);
            EquipSellBean bean4 = TableManager.GetEquipSellData(EquipConst.necklace);
            EquipSellBean bean5 = TableManager.GetEquipSellData(EquipConst.ring);
            EquipSellBean bean6 = TableManager.GetEquipSellData(EquipConst.shoes);
            List<NewEquipModel> list = new List<NewEquipModel>();
            // Only pieces with no hero and a lock state other than 1 are considered. Each piece is
            // then checked against the tiers of its own part, in the same way as IsCanAuction, and
            // it is added once at the first tier it meets. Pieces whose part is none of the six
            // listed are never added.
            for (int i = 0; i < this.list.Count; i++) {
                if ((this.list[i].Hero() == null) && (this.list[i].haveLock != 1)) {
                    if (this.list[i].partTid == EquipConst.weapon) {
                        if ((this.list[i].lv >= equipSellData.equip_lv_score[0].lv) && (this.list[i].fightPower >= equipSellData.equip_lv_score[0].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= equipSellData.equip_lv_score[1].lv) && (this.list[i].fightPower >= equipSellData.equip_lv_score[1].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= equipSellData.equip_lv_score[2].lv) && (this.list[i].fightPower >= equipSellData.equip_lv_score[2].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= equipSellData.equip_lv_score[3].lv) && (this.list[i].fightPower >= equipSellData.equip_lv_score[3].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= equipSellData.equip_lv_score[4].lv) && (this.list[i].fightPower >= equipSellData.equip_lv_score[4].score)) {
                            list.Add(this.list[i]);
                        }
                        // Each part check ends with continue, so a piece is matched against one
                        // part's tiers at most.
                        continue;
                    }
                    if (this.list[i].partTid == EquipConst.clothes) {
                        if ((this.list[i].lv >= bean2.equip_lv_score[0].lv) && (this.list[i].fightPower >= bean2.equip_lv_score[0].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean2.equip_lv_score[1].lv) && (this.list[i].fightPower >= bean2.equip_lv_score[1].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean2.equip_lv_score[2].lv) && (this.list[i].fightPower >= bean2.equip_lv_score[2].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean2.equip_lv_score[3].lv) && (this.list[i].fightPower >= bean2.equip_lv_score[3].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean2.equip_lv_score[4].lv) && (this.list[i].fightPower >= bean2.equip_lv_score[4].score)) {
                            list.Add(this.list[i]);
                        }
                        continue;
                    }
                    if (this.list[i].partTid == EquipConst.trousers) {
                        if ((this.list[i].lv >= bean3.equip_lv_score[0].lv) && (this.list[i].fightPower >= bean3.equip_lv_score[0].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean3.equip_lv_score[1].lv) && (this.list[i].fightPower >= bean3.equip_lv_score[1].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean3.equip_lv_score[2].lv) && (this.list[i].fightPower >= bean3.equip_lv_score[2].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean3.equip_lv_score[3].lv) && (this.list[i].fightPower >= bean3.equip_lv_score[3].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean3.equip_lv_score[4].lv) && (this.list[i].fightPower >= bean3.equip_lv_score[4].score)) {
                            list.Add(this.list[i]);
                        }
                        continue;
                    }
                    if (this.list[i].partTid == EquipConst.necklace) {
                        if ((this.list[i].lv >= bean4.equip_lv_score[0].lv) && (this.list[i].fightPower >= bean4.equip_lv_score[0].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean4.equip_lv_score[1].lv) && (this.list[i].fightPower >= bean4.equip_lv_score[1].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean4.equip_lv_score[2].lv) && (this.list[i].fightPower >= bean4.equip_lv_score[2].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean4.equip_lv_score[3].lv) && (this.list[i].fightPower >= bean4.equip_lv_score[3].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean4.equip_lv_score[4].lv) && (this.list[i].fightPower >= bean4.equip_lv_score[4].score)) {
                            list.Add(this.list[i]);
                        }
                        continue;
                    }
                    if (this.list[i].partTid == EquipConst.ring) {
                        if ((this.list[i].lv >= bean5.equip_lv_score[0].lv) && (this.list[i].fightPower >= bean5.equip_lv_score[0].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean5.equip_lv_score[1].lv) && (this.list[i].fightPower >= bean5.equip_lv_score[1].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean5.equip_lv_score[2].lv) && (this.list[i].fightPower >= bean5.equip_lv_score[2].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean5.equip_lv_score[3].lv) && (this.list[i].fightPower >= bean5.equip_lv_score[3].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean5.equip_lv_score[4].lv) && (this.list[i].fightPower >= bean5.equip_lv_score[4].score)) {
                            list.Add(this.list[i]);
                        }
                        continue;
                    }
                    if (this.list[i].partTid == EquipConst.shoes) {
                        if ((this.list[i].lv >= bean6.equip_lv_score[0].lv) && (this.list[i].fightPower >= bean6.equip_lv_score[0].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean6.equip_lv_score[1].lv) && (this.list[i].fightPower >= bean6.equip_lv_score[1].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean6.equip_lv_score[2].lv) && (this.list[i].fightPower >= bean6.equip_lv_score[2].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean6.equip_lv_score[3].lv) && (this.list[i].fightPower >= bean6.equip_lv_score[3].score)) {
                            list.Add(this.list[i]);
                        } else if ((this.list[i].lv >= bean6.equip_lv_score[4].lv) && (this.list[i].fightPower >= bean6.equip_lv_score[4].score)) {
                            list.Add(this.list[i]);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Counts how many upgrade levels the pooled experience (current plus added) can pay for.
        /// It walks the table rows in order, takes rows above currentLv that match quality and pos,
        /// and spends a row's exp when enough remains. Example: currentExp 30 and addExp 100 give
        /// 130; with rows at exp 50, 60 and 40 in that order, 130-50=80 and 80-60=20 are counted,
        /// and 20 is not enough for 40, so the result is 2.
        /// </summary>
        public int GetEquipCanLvUpNum(int quality, int currentLv, int currentExp, int addExp, int pos) {
            List<XqEquipIntensifyBean> equipIntensifyList = this.equipIntensifyList;
            int num = currentExp + addExp;
            int num2 = 0;
            for (int i = 0; i < equipIntensifyList.Count; i++) {
                if (((equipIntensifyList[i].level > currentLv) && (equipIntensifyList[i].quality == quality)) && ((equipIntensifyList[i].pos == pos) && ((num - equipIntensifyList[i].exp) >= 0))) {
                    num -= equipIntensifyList[i].exp;
                    num2++;
                }
            }
            // Caps the result at 15 levels, whatever the pool would allow.
            if (num2 > 0xf) {
                num2 = 0xf;
            }
            return num2;
        }

        /// <summary>
        /// Keeps only entries of type 3 and re-reads each one by uid through
        /// DB.NewEquipDB.GetEquip, so the screens work on the stored models rather than the passed
        /// objects. Each filter given as non-zero or non-empty then narrows the list, which means
        /// all given conditions must hold together.
        /// </summary>
        public List<NewEquipModel> FitterScreen(List<NewEquipModel> List, List<int> suitIds, int mainAttrId, int addAttrId1, int addAttrId2) {
            List<NewEquipModel> equipList = new List<NewEquipModel>();
            for (int i = 0; i < List.Count; i++) {
                if (List[i].type == 3) {
                    NewEquipModel item = DB.NewEquipDB.GetEquip(List[i].uid);
                    equipList.Add(item);
                }
            }
            if (suitIds.Count != 0) {
                equipList = this.EquipScreenBySuitIds(equipList, suitIds);
            }
            if (mainAttrId != 0) {
                equipList = this.EquipScreenByMainAttr(equipList, mainAttrId);
            }
            if (addAttrId1 != 0) {
                equipList = this.EquipScreenByAddAttr(equipList, addAttrId1);
            }
            if (addAttrId2 != 0) {
                equipList = this.EquipScreenByAddAttr(equipList, addAttrId2);
            }
            return equipList;
        }

        /// <summary>
        /// Returns null for an unknown uid instead of throwing.
        /// </summary>
        public NewEquipModel GetEquip(string uid) {
            if (!this.dic.ContainsKey(uid)) {
                return null;
            }
            return this.dic[uid];
        }

        /// <summary>
        /// Counts pieces in the given list whose suitTid equals suit; the stored data is not read.
        /// </summary>
        public int GetEquipNumBySuit(List<NewEquipModel> equipList, int suit) {
            int num = 0;
            for (int i = 0; i < equipList.Count; i++) {
                if (equipList[i].suitTid == suit) {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// Returns candidates for a slot: pieces of this part that are not worn (haveWear 0), not
        /// locked, have no hero, and are not the piece with the given uid.
        /// </summary>
        public List<NewEquipModel> GetEquipByPos(int pos, string uid) {
            List<NewEquipModel> list = new List<NewEquipModel>();
            for (int i = 0; i < this.list.Count; i++) {
                if ((((this.list[i].partTid == pos) && (this.list[i].haveWear == 0)) && ((this.list[i].haveLock == 0) && (this.list[i].uid != uid))) && (this.list[i].Hero() == null)) {
                    list.Add(this.list[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// Unlike the two-argument overload, this one keeps pieces that do report a hero, still
        /// requiring haveWear 0 and no lock.
        /// </summary>
        public List<NewEquipModel> GetEquipByPos(int pos) {
            List<NewEquipModel> list = new List<NewEquipModel>();
            for (int i = 0; i < this.list.Count; i++) {
                if (((this.list[i].partTid == pos) && (this.list[i].haveWear == 0)) && ((this.list[i].haveLock == 0) && (this.list[i].Hero() != null))) {
                    list.Add(this.list[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the live internal list, not a copy. Adding or removing through it skips the
        /// dictionary and breaks the pairing between the two stores.
        /// </summary>
        public List<NewEquipModel> GetEquipList() {
            return this.list;
        }

        /// <summary>
        /// Counts the pieces the owning hero holds in equipByIndex that share this piece's suit,
        /// capped at the suit's piece_num. Example: 5 matching pieces with piece_num 4 gives 4. A
        /// piece with no hero gives 0.
        /// </summary>
        public int GetThisEquipActivateSuitNum(XQEquipSuitBean suitCfg, NewEquipModel equip) {
            NewHeroModel model = equip.Hero();
            if (model == null) {
                return 0;
            }
            List<NewEquipModel> equipByIndex = model.equipByIndex;
            int num = 0;
            for (int i = 0; i < equipByIndex.Count; i++) {
                if (equipByIndex[i].suitTid == equip.suitTid) {
                    num++;
                }
            }
            return Math.Min(num, suitCfg.piece_num);
        }

        /// <summary>
        /// Cost by equipment level: 5000 below 60, 25000 from 60 to 74, and 50000 from 75 up. Level
        /// 75 meets both checks, and because the second check runs later it wins, so level 75 gives
        /// 50000.
        /// </summary>
        public int GetUnloadMoney(int equip_level) {
            int num = 0x1388;
            if ((60 <= equip_level) && (equip_level <= 0x4b)) {
                num = 0x61a8;
            }
            if (equip_level >= 0x4b) {
                num = 0xc350;
            }
            return num;
        }

        /// <summary>
        /// Full once the count reaches the grid count. Since BagGridCount is never below zero, a
        /// grid count of 0 makes even an empty bag read as full.
        /// </summary>
        public bool IsFullEquipBag() {
            if (this.list.Count >= this.BagGridCount) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Swaps in the given model for the uid in both stores. If the uid is unknown, nothing is
        /// stored, but the model is still returned.
        /// </summary>
        public NewEquipModel UpdatEquip(string uid, NewEquipModel equipModel) {
            if (this.dic.ContainsKey(uid)) {
                this.dic[uid] = equipModel;
            }
            for (int i = 0; i < this.list.Count; i++) {
                if (this.list[i].uid == uid) {
                    this.list[i] = equipModel;
                }
            }
            return equipModel;
        }

        /// <summary>
        /// The dictionary entry is used to find the exact object to remove from the list, so the
        /// list must be changed before the key is dropped.
        /// </summary>
        public void RemoveEquip(string uid) {
            if (this.dic.ContainsKey(uid)) {
                this.list.Remove(this.dic[uid]);
                this.dic.Remove(uid);
            }
        }

        /// <summary>
        /// Clears the selected mark (state 1) back to 0 in both stores, while locked pieces (state
        /// -1) stay as they are. It reads the dictionary by each list entry's uid, so every listed
        /// piece must also be in the dictionary.
        /// </summary>
        public void RestoreEquipSelect() {
            for (int i = 0; i < this.list.Count; i++) {
                if (this.list[i].optionalState == 1) {
                    this.dic[this.list[i].uid].optionalState = 0;
                    this.list[i].optionalState = 0;
                }
            }
        }

        /// <summary>
        /// Works like FitterScreen, but suits, main attributes and the first added attributes are
        /// sets, and a piece passes a set if it matches any one member. Empty sets and a zero
        /// addAttrId2 are skipped, and the different filters still combine as all-must-hold.
        /// </summary>
        public List<NewEquipModel> EquipScreen(List<NewEquipModel> List, List<int> suitIds, List<int> mainAttrIds, List<int> addAttrId1s, int addAttrId2) {
            List<NewEquipModel> equipList = new List<NewEquipModel>();
            for (int i = 0; i < List.Count; i++) {
                if (List[i].type == 3) {
                    NewEquipModel item = DB.NewEquipDB.GetEquip(List[i].uid);
                    equipList.Add(item);
                }
            }
            if (suitIds.Count != 0) {
                equipList = this.EquipScreenBySuitIds(equipList, suitIds);
            }
            if (mainAttrIds.Count != 0) {
                equipList = this.EquipScreenByMainAttrIds(equipList, mainAttrIds);
            }
            if (addAttrId1s.Count != 0) {
                equipList = this.EquipScreenByAddAttrIds(equipList, addAttrId1s);
            }
            if (addAttrId2 != 0) {
                equipList = this.EquipScreenByAddAttr(equipList, addAttrId2);
            }
            return equipList;
        }

        /// <summary>
        /// Does not limit the input to type 3 and does not re-read pieces by uid. Each screen
        /// treats 0 as no filter, so passing all zeros returns the pieces from _list unchanged.
        /// </summary>
        public List<NewEquipModel> EquipScreen(List<NewEquipModel> _list, int suit, int mainAttr, int addAttrId, int addAttrId2) {
            List<NewEquipModel> equipList = new List<NewEquipModel>();
            equipList = this.EquipScreenBySuit(_list, suit);
            equipList = this.EquipScreenByMainAttr(equipList, mainAttr);
            equipList = this.EquipScreenByAddAttr(equipList, addAttrId);
            return this.EquipScreenByAddAttr(equipList, addAttrId2);
        }

        /// <summary>
        /// Zero returns the input list itself. Otherwise it builds a new list and adds a piece each
        /// time one of its assistant attributes has the wanted tid. A null input yields an empty
        /// list.
        /// </summary>
        private List<NewEquipModel> EquipScreenByAddAttr(List<NewEquipModel> equipList, int addAttr1) {
            if (addAttr1 == 0) {
                return equipList;
            }
            List<NewEquipModel> list = new List<NewEquipModel>();
            if (equipList != null) {
                for (int i = 0; i < equipList.Count; i++) {
                    for (int j = 0; j < equipList[i].assistantAttrList.Count; j++) {
                        if (equipList[i].assistantAttrList[j].tid == addAttr1) {
                            list.Add(equipList[i]);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// No empty-set shortcut here; callers check Count first, because an empty set would match
        /// nothing and return an empty list.
        /// </summary>
        private List<NewEquipModel> EquipScreenByAddAttrIds(List<NewEquipModel> equipList, List<int> addAttr1s) {
            List<NewEquipModel> list = new List<NewEquipModel>();
            if (equipList != null) {
                for (int i = 0; i < equipList.Count; i++) {
                    for (int j = 0; j < equipList[i].assistantAttrList.Count; j++) {
                        if (addAttr1s.Contains(equipList[i].assistantAttrList[j].tid)) {
                            list.Add(equipList[i]);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Zero returns the input list itself; otherwise keeps pieces whose main attribute tid
        /// matches. Null input gives an empty list.
        /// </summary>
        private List<NewEquipModel> EquipScreenByMainAttr(List<NewEquipModel> equipList, int mainAttrId) {
            if (mainAttrId == 0) {
                return equipList;
            }
            List<NewEquipModel> list = new List<NewEquipModel>();
            if (equipList != null) {
                for (int i = 0; i < equipList.Count; i++) {
                    if (equipList[i].mainAttr.tid == mainAttrId) {
                        list.Add(equipList[i]);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Keeps pieces whose main attribute tid is in the set; an empty set matches nothing, so
        /// callers skip this call in that case.
        /// </summary>
        private List<NewEquipModel> EquipScreenByMainAttrIds(List<NewEquipModel> equipList, List<int> mainAttrIds) {
            List<NewEquipModel> list = new List<NewEquipModel>();
            if (equipList != null) {
                for (int i = 0; i < equipList.Count; i++) {
                    if (mainAttrIds.Contains(equipList[i].mainAttr.tid)) {
                        list.Add(equipList[i]);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Zero returns the input list itself; otherwise keeps pieces of that suit. Null input
        /// gives an empty list.
        /// </summary>
        private List<NewEquipModel> EquipScreenBySuit(List<NewEquipModel> equipList, int suitId) {
            if (suitId == 0) {
                return equipList;
            }
            List<NewEquipModel> list = new List<NewEquipModel>();
            if (equipList != null) {
                for (int i = 0; i < equipList.Count; i++) {
                    if (equipList[i].suitTid == suitId) {
                        list.Add(equipList[i]);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Keeps pieces whose suit is in the set; callers skip this call for an empty set, since it
        /// would return nothing.
        /// </summary>
        private List<NewEquipModel> EquipScreenBySuitIds(List<NewEquipModel> equipList, List<int> suitIds) {
            List<NewEquipModel> list = new List<NewEquipModel>();
            if (equipList != null) {
                for (int i = 0; i < equipList.Count; i++) {
                    if (suitIds.Contains(equipList[i].suitTid)) {
                        list.Add(equipList[i]);
                    }
                }
            }
            return list;
        }

        // Properties
        public int BagGridCount {
            get {
                return this.bagGridCount;
            }
            set {
                // Zero and negative values are both stored as 0, so the grid count never goes
                // below zero.
                if (value <= 0) {
                    this.bagGridCount = 0;
                } else {
                    this.bagGridCount = value;
                }
            }
        }
    }
}
