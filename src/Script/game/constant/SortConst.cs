/*
 * Holds a set of Comparison delegates that each put one kind of game model or table row in order.
 * Most compare fields in a fixed priority: the first non-zero CompareTo result decides, a minus
 * sign turns that key descending, and later keys only break ties. Several read extra data during
 * each comparison. Item and XQ item rows come from TableManager, hero quality from DB.HeroDB, and
 * equipment records from DB.NewEquipDB by uid. No state is kept besides these readonly fields, so
 * results come from the passed objects and those lookups.
 */
using System;
using game;
using game.model;
using game.proto;
using game.tab;
using Game.Script.game.module.pay;

namespace Script.game.constant {
    /// <summary>
    /// Each member has the Comparison&lt;T&gt; shape, so it can be passed straight to
    /// List&lt;T&gt;.Sort; CheckpointSort1 is a method of that shape and converts to the delegate.
    /// </summary>
    public static class SortConst {
        /// <summary>
        /// Orders by ascending id: for ids 3 and 5, (3,5) gives -1 and (5,3) gives 1.
        /// </summary>
        public static int CheckpointSort1(LevelsFFHBean x, LevelsFFHBean y) {
            if (x.id < y.id) {
                return -1;
            }
            else {
                return 1;
            }
        }

        //装备排序1
        public static readonly Comparison<EquipModel> EquipSort1 = (x, y) =>
            -x.fightPower2.CompareTo(y.fightPower2);

        //英雄升级排序2
        public static readonly Comparison<HeroUpModel> HeroUpSort2 = (x, y) => {
            var hx1 = x.netData.heroLv.CompareTo(y.netData.heroLv); //英雄等级
            var hx2 = x.totalFightPower.CompareTo(y.totalFightPower); //战力
            // Both results are computed up front, but hero level decides alone when it differs, so
            // a level 40 hero comes before a level 30 one even with lower power; total fight power
            // only breaks level ties.
            if (hx1 != 0) {
                return -hx1;
            }

            if (hx2 != 0) {
                return -hx2;
            }

            return 0;
        };

        //英雄排序
        public static readonly Comparison<NewHeroModel> NewHeroSort = (x, y) => {
            // Descending on awakening, then star, level, quality, fight power and finally config
            // id; each key is read only when every earlier one ties. For example, two heroes at
            // awaken 2 with 5 and 4 stars put the 5-star first whatever their levels.
            if (x.awakenLv.CompareTo(y.awakenLv) != 0) {
                return -x.awakenLv.CompareTo(y.awakenLv); //觉醒
            }

            if (x.star.CompareTo(y.star) != 0) {
                return -x.star.CompareTo(y.star); //星级
            }

            if (x.level.CompareTo(y.level) != 0) {
                return -x.level.CompareTo(y.level); //等级
            }

            if (x.quality.CompareTo(y.quality) != 0) {
                return -x.quality.CompareTo(y.quality); //品质
            }

            if (x.fightPower.CompareTo(y.fightPower) != 0) {
                return -x.fightPower.CompareTo(y.fightPower); //战力
            }

            if (x.tid.CompareTo(y.tid) != 0) {
                return -x.tid.CompareTo(y.tid); //配置Id
            }

            return 0;
        };

        //英雄升级排序1
        public static readonly Comparison<HeroUpModel> HeroUpSort1 = (x, y) => {
            // Fight power is the leading key here, with hero level, awakening, rebirth and
            // bag-item quality as successive descending tie-breakers; all five comparisons are
            // evaluated before any check, so GetQuality runs for both sides on every call.
            var hx1 = x.totalFightPower.CompareTo(y.totalFightPower);
            var hx2 = x.netData.heroLv.CompareTo(y.netData.heroLv);
            var hx3 = x.netData.awakenLv.CompareTo(y.netData.awakenLv);
            var hx4 = x.netData.rebirthLv.CompareTo(y.netData.rebirthLv);
            var hx5 = x.bagData.GetQuality().CompareTo(y.bagData.GetQuality());
            if (hx1 != 0) {
                return -hx1;
            }

            if (hx2 != 0) {
                return -hx2;
            }

            if (hx3 != 0) {
                return -hx3;
            }

            if (hx4 != 0) {
                return -hx4;
            }

            if (hx5 != 0) {
                return -hx5;
            }

            return 0;
        };

        //阵型宠物布阵
        public static readonly Comparison<SuitModel> SuitSort = (x, y) =>
            x.isActivate.CompareTo(y.isActivate) == 0
                ? x.tid.CompareTo(y.tid) == 0 ? 0 : x.tid.CompareTo(y.tid)
                : -x.isActivate.CompareTo(y.isActivate);

        //英雄升级排序3
        public static readonly Comparison<HeroUpModel> HeroUpSort3 = (x, y) => {
            // Only total fight power is compared, descending; equal power returns 0 and leaves the
            // pair's relative position to List.Sort, which is not a stable sort.
            var hx1 = x.totalFightPower.CompareTo(y.totalFightPower);
            if (hx1 != 0) {
                return -hx1;
            }

            return 0;
        };

        //商品背包
        public static readonly Comparison<HeroBagModel> HeroBagSort1 = (x, y) => {
            // Looks up each model's item table row by cfgData.id and orders by the row's sort
            // value ascending.
            var xx = TableManager.GetItemData(x.cfgData.id);
            var yy = TableManager.GetItemData(y.cfgData.id);
            // A missing table row on either side makes the pair compare as equal instead of
            // reaching the sort fields.
            if (xx == null || yy == null) {
                return 0;
            }

            if (xx.sort < yy.sort) {
                return -1;
            }
            else {
                return 1;
            }
        };

        //英雄列表
        public static readonly Comparison<HeroBean> HeroBeanSort1 = (x, y) => {
            // Quality comes from HeroDB for each id, with false as the second argument; higher
            // quality goes first, and equal quality falls back to lower id first. So quality 5 id
            // 20 precedes quality 4 id 1, and quality 5 id 3 precedes quality 5 id 20.
            var xx = DB.HeroDB.GetHeroQuality(x.id, false);
            var yy = DB.HeroDB.GetHeroQuality(y.id, false);
            if (xx > yy) {
                return -1;
            }

            if (xx == yy && x.id < y.id) {
                return -1;
            }

            return 1;
        };

        /// <summary>
        /// Plain ascending order on chapter id.
        /// </summary>
        public static readonly Comparison<ChapterListFFHBean> ChapterSort1 = (x, y) =>
            x.id.CompareTo(y.id);

        /// <summary>
        /// Ascending by the item bean's sort field; both models need itemBean set, since it is read
        /// without a check.
        /// </summary>
        public static readonly Comparison<HeroBagModel> HeroBagSort2 = (x, y) =>
            x.itemBean.sort.CompareTo(y.itemBean.sort);

        /// <summary>
        /// Higher status goes first, and missions with the same status fall back to ascending mid.
        /// With statuses 2 and 1 the 2 comes first, while two status-1 missions are ordered by mid.
        /// </summary>
        public static readonly Comparison<MissionStruct> TaskSort = (x, y) =>
            x.status.CompareTo(y.status) == 0
                ? x.mid.CompareTo(y.mid)
                : -x.status.CompareTo(y.status);

        /// <summary>
        /// Earliest time value first, ascending.
        /// </summary>
        public static readonly Comparison<EscortMissionStruct> EscortEvent = (x, y) => x.time.CompareTo(y.time);

        /// <summary>
        /// Same rule as TaskSort applied to the wrapped s_issionStruct: status descending, then mid
        /// ascending.
        /// </summary>
        public static readonly Comparison<SevenDayItemModel> SevenDayTaskSort = (x, y) =>
            x.s_issionStruct.status.CompareTo(y.s_issionStruct.status) == 0
                ? x.s_issionStruct.mid.CompareTo(y.s_issionStruct.mid)
                : -x.s_issionStruct.status.CompareTo(y.s_issionStruct.status);

        /// <summary>
        /// Ascending by sort value.
        /// </summary>
        public static readonly Comparison<IconStruct> IconSort = (x, y) =>
            x.sort.CompareTo(y.sort) == 0 ? 0 : x.sort.CompareTo(y.sort);

        /// <summary>
        /// Ascending by icon_ranking from the function-open table row.
        /// </summary>
        public static readonly Comparison<FunctionopenBean> MainIconSort = (x, y) =>
            x.icon_ranking.CompareTo(y.icon_ranking) == 0 ? 0 : x.icon_ranking.CompareTo(y.icon_ranking);

        /// <summary>
        /// Newest createTime first; the negation turns the ascending CompareTo into descending
        /// order.
        /// </summary>
        public static readonly Comparison<RecordListStruct> AreanRecordSort = (x, y) =>
            x.createTime.CompareTo(y.createTime) == 0
                ? 0
                : -x.createTime.CompareTo(y.createTime);

        /// <summary>
        /// Smaller isDraw value first, then smaller isRead value; among mails tied on both flags
        /// the latest sendTime comes first, because only that key is negated.
        /// </summary>
        public static readonly Comparison<MailModel> MailSort1 = (x, y) => {
            var xx1 = x.mailboxStruct.isDraw.CompareTo(y.mailboxStruct.isDraw); //是否领取
            var xx2 = x.mailboxStruct.isRead.CompareTo(y.mailboxStruct.isRead); //是否读取
            var xx3 = x.mailboxStruct.sendTime.CompareTo(y.mailboxStruct.sendTime); //发送时间
            if (xx1 != 0) {
                return xx1;
            }

            if (xx2 != 0) {
                return xx2;
            }

            if (xx3 != 0) {
                return -xx3;
            }

            return 0;
        };

        //世界boss
        public static readonly Comparison<WorldBossStruct> WorldBossSort1 = (x, y) =>
            Convert.ToInt32(x.mapId).CompareTo(Convert.ToInt32(y.mapId));

        //背包（除开装备、英雄）
        public static readonly Comparison<NewItemModel> ItemBagSort = (x, y) => x.tid.CompareTo(y.tid);

        //市场购买
        public static readonly Comparison<AuctionListStruct> BuySort1 = (x, y) => -x.createTime.CompareTo(y.createTime);

        //日/周充值
        public static readonly Comparison<DayOrWeekRechargeModel> DayOrWeekRechargeSort = (x, y) =>
            x.isGetOover.CompareTo(y.isGetOover) == 0
                ? x.cfgData.money.CompareTo(y.cfgData.money) == 0
                    ? 0
                    : x.cfgData.money.CompareTo(y.cfgData.money)
                : x.isGetOover.CompareTo(y.isGetOover);

        //累计充值
        public static readonly Comparison<SumRechargeModel> SumRechargeSort = (x, y) =>
            x.isGet.CompareTo(y.isGet) == 0
                ? x.cfgData.money_sum.CompareTo(y.cfgData.money_sum) == 0
                    ? 0
                    : x.cfgData.money_sum.CompareTo(y.cfgData.money_sum)
                : x.isGet.CompareTo(y.isGet);

        //市场排序
        public static readonly Comparison<AuctionListStruct> MyAuctionSort1 = (x, y) => -x.deleteTime.CompareTo(y.deleteTime);

        /// <summary>
        /// Same ordering as MyAuctionSort1: latest deleteTime first.
        /// </summary>
        public static readonly Comparison<AuctionListStruct> MyAuctionSort2 =
            (x, y) => -x.deleteTime.CompareTo(y.deleteTime);

        //道具sort
        public static readonly Comparison<ItemBean> ItemSort1 = (x, y) => x.sort.CompareTo(y.sort);

        //道具sort
        public static readonly Comparison<ItemModel> ItemModelSort1 = (x, y) => {
            // Ascending by config sort value, then by ascending owned amount from serverData, so
            // for equal sort the smaller stack is placed first.
            var xx1 = x.ItemConfig.sort.CompareTo(y.ItemConfig.sort); //sort
            var xx2 = x.serverData.itemAmount.CompareTo(y.serverData.itemAmount); //数量
            if (xx1 != 0) {
                return xx1;
            }

            if (xx2 != 0) {
                return xx2;
            }

            return 0;
        };

        //装备品阶sort
        public static readonly Comparison<EquipModel> EquipModelSort1 = (x, y) => {
            // Descending quality from server data, then descending fightPower1 when quality is
            // equal.
            var hx1 = x.severData.quality.CompareTo(y.severData.quality);
            var hx2 = x.fightPower1.CompareTo(y.fightPower1);
            if (hx1 != 0) {
                return -hx1;
            }

            if (hx2 != 0) {
                return -hx2;
            }

            return 0;
        };

        //装备位置
        public static readonly Comparison<EquipModel> EquipModelSort3 = (x, y) => {
            // Ascending slot position from GetPos; equal positions compare as 0.
            var hx1 = x.GetPos().CompareTo(y.GetPos());
            if (hx1 != 0) {
                return hx1;
            }

            return 0;
        };

        //翅膀阶
        public static readonly Comparison<EquipModel> WingModelSort1 = (x, y) => {
            // The wing config's quality_0 is the primary key, descending, with fightPower1
            // descending as tie-breaker.
            var hx1 = x.wingConfig.quality_0.CompareTo(y.wingConfig.quality_0);
            var hx2 = x.fightPower1.CompareTo(y.fightPower1);
            if (hx1 != 0) {
                return -hx1;
            }

            if (hx2 != 0) {
                return -hx2;
            }

            return 0;
        };

        //翅膀战力
        public static readonly Comparison<EquipModel> WingModelSort2 = (x, y) => {
            // Same two keys as WingModelSort1 with priority swapped: the order of the if checks,
            // not of the declarations, makes fightPower1 lead and quality_0 only break ties.
            var hx1 = x.wingConfig.quality_0.CompareTo(y.wingConfig.quality_0);
            var hx2 = x.fightPower1.CompareTo(y.fightPower1);
            if (hx2 != 0) {
                return -hx2;
            }

            if (hx1 != 0) {
                return -hx1;
            }

            return 0;
        };

        //竞技场排序
        public static readonly Comparison<JjclevelBean> JjclevelBeanSort = (x, y) => -x.id.CompareTo(y.id);


        /// <summary>
        /// Higher state first, then ascending id within the same state.
        /// </summary>
        public static readonly Comparison<CheckpointRewardListPopupView.Args> CheckPointRewardSort = (x, y) =>
            x.state.CompareTo(y.state) == 0
                ? x.id.CompareTo(y.id)
                : -x.state.CompareTo(y.state);

        /// <summary>
        /// Reduces to ascending id, since when ids are equal the negated comparison is also 0.
        /// </summary>
        public static readonly Comparison<MissionRewardStruct> TaskBoxSort = (x, y) =>
            x.id.CompareTo(y.id) == 0
                ? -x.id.CompareTo(y.id)
                : x.id.CompareTo(y.id);

        /// <summary>
        /// Three-level priority: larger isCanActivate value first, then larger isActivate value,
        /// then ascending currentData.id.
        /// </summary>
        public static readonly Comparison<HeroFetterModel> HeroFetterSort = (x, y) =>
            x.isCanActivate.CompareTo(y.isCanActivate) == 0
                ? x.isActivate.CompareTo(y.isActivate) == 0
                    ? x.currentData.id.CompareTo(y.currentData.id) == 0
                        ? 0
                        : x.currentData.id.CompareTo(y.currentData.id)
                    : -x.isActivate.CompareTo(y.isActivate)
                : -x.isCanActivate.CompareTo(y.isCanActivate);

        /// <summary>
        /// Ascending config quality only; equal quality returns 0.
        /// </summary>
        public static readonly Comparison<ItemModel> ItemModelSort2 = (x, y) => {
            var xx1 = x.ItemConfig.quality.CompareTo(y.ItemConfig.quality);
            if (xx1 != 0) {
                return xx1;
            }

            return 0;
        };

        /// <summary>
        /// Ascending counterpart of EquipModelSort1: lower server quality first, then lower
        /// fightPower1.
        /// </summary>
        public static readonly Comparison<EquipModel> EquipModelSort2 = (x, y) => {
            var hx1 = x.severData.quality.CompareTo(y.severData.quality);
            var hx2 = x.fightPower1.CompareTo(y.fightPower1);
            if (hx1 != 0) {
                return hx1;
            }

            if (hx2 != 0) {
                return hx2;
            }

            return 0;
        };

        /// <summary>
        /// Rows come from the XQ item table by id; if either lookup is null the pair compares
        /// equal.
        /// </summary>
        public static readonly Comparison<GoldFightBean> HeroRankSort1 = (x, y) => {
            var xx = TableManager.GetXQItemData(x.id);
            var yy = TableManager.GetXQItemData(y.id);
            if (xx == null || yy == null) {
                return 0;
            }

            // When neither id is one of the three listed ids, rows order by ascending sort value.
            // Otherwise those ids are placed ahead of every other row, in the fixed order 40017,
            // 40005, 40029.
            if (xx.id != 40017 && xx.id != 40005 && xx.id != 40029 && yy.id != 40017 &&
                yy.id != 40005 && yy.id != 40029) {
                if (xx.sort < yy.sort) {
                    return -1;
                }
                else {
                    return 1;
                }
            }

            if (xx.id == 40017) {
                return -1;
            }

            // Example: x 40005 against y 40029 returns -1 here, while x 40029 against y 40005
            // skips every branch and reaches the final 1, keeping 40005 ahead.
            if (xx.id == 40005 && yy.id != 40017) {
                return -1;
            }

            if (xx.id == 40029 && yy.id != 40005 && yy.id != 40017) {
                return -1;
            }

            return 1;
        };

        /// <summary>
        /// Higher item type from GetItemBean first, then ascending quality within one type.
        /// </summary>
        public static readonly Comparison<HeroEquipDetailsView.EquipAndPropItem> EquipAndPropSort1 = (x, y) => {
            var xx1 = x.GetItemBean().type.CompareTo(y.GetItemBean().type);
            var xx2 = x.quality.CompareTo(y.quality);
            if (xx1 != 0) {
                return -xx1;
            }

            if (xx2 != 0) {
                return xx2;
            }

            return 0;
        };

        //功能开启指引排序
        public static readonly Comparison<FunctionGuidBean> CheckFunGuideSort1 = (x, y) => {
            // Ascending by type only; equal types return 0.
            var xx = x.type.CompareTo(y.type);
            if (xx != 0) {
                return xx;
            }

            return 0;
        };

        //检测功能开启
        public static readonly Comparison<FunctionopenBean> CheckFunctionSort = (x, y) =>
            x.icon_ranking.CompareTo(y.icon_ranking) == 0
                ? x.id.CompareTo(y.id)
                : x.icon_ranking.CompareTo(y.icon_ranking);

        
        //检测功能开启
        public static readonly Comparison<FunctionopenBean> CheckFunctionopenSort = (x, y) =>
            x.lv.CompareTo(y.lv) == 0
                ? -x.lv.CompareTo(y.lv)
                : x.lv.CompareTo(y.lv);

        //世界boss
        public static readonly Comparison<WorldBossStruct> CheckWorldBossStruct = (x, y) =>
            x.id.CompareTo(y.id) == 0
                ? x.id.CompareTo(y.id)
                : -x.id.CompareTo(y.id);

        //成长基金
        public static readonly Comparison<ItemStruct> CheckItemStruct = (x, y) =>
            x.itemId.CompareTo(y.itemId) == 0
                ? x.itemId.CompareTo(y.itemId)
                : -x.itemId.CompareTo(y.itemId);

        //返回简单道具列表
        public static readonly Comparison<CongratulationStruct> CheckItemSimpleStruct = (x, y) =>
            x.itemId.CompareTo(y.itemId) == 0
                ? x.itemId.CompareTo(y.itemId)
                : -x.itemId.CompareTo(y.itemId);

        /// 装备精炼
        public static readonly Comparison<NewItemModel> EquipIntensifySort = (x, y) => {
            // Records are loaded from NewEquipDB by uid only when both uids are non-empty; if
            // either uid is empty, the comparison returns 0 without reading any field.
            var xDat = x.uid;
            var yDat = y.uid;
            if (xDat != "" && yDat != "") {
                var a = DB.NewEquipDB.GetEquip(xDat);
                var b = DB.NewEquipDB.GetEquip(yDat);
                // Keys in the order the ifs test them: intensify level, quality, level and fight
                // power descending, then getTime ascending, so the earlier one goes first, and
                // suitTid ascending.
                var xx1 = a.intensifyLevel.CompareTo(b.intensifyLevel);
                var xx2 = a.quality.CompareTo(b.quality); //品阶
                var xx3 = a.lv.CompareTo(b.lv);
                var xx4 = a.fightPower.CompareTo(b.fightPower);

                var xx5 = a.getTime.CompareTo(b.getTime);
                var xx6 = a.suitTid.CompareTo(b.suitTid);
                if (xx1 != 0) {
                    return -xx1;
                }

                if (xx2 != 0) {
                    return -xx2;
                }

                if (xx3 != 0) {
                    return -xx3;
                }

                if (xx4 != 0) {
                    return -xx4;
                }

                if (xx5 != 0) {
                    return xx5;
                }

                if (xx6 != 0) {
                    return xx6;
                }
            }

            return 0;
        };

        /// 装备时间优先
        public static readonly Comparison<NewItemModel> EquipGetTimeSort = (x, y) => {
            // getTime leads here and is descending, so the most recently obtained piece comes
            // first; intensify level, quality, level and fight power follow descending, with
            // suitTid ascending last.
            var xDat = x.uid;
            var yDat = y.uid;
            if (xDat != "" && yDat != "") {
                var a = DB.NewEquipDB.GetEquip(xDat);
                var b = DB.NewEquipDB.GetEquip(yDat);
                var xx1 = a.getTime.CompareTo(b.getTime);
                var xx2 = a.intensifyLevel.CompareTo(b.intensifyLevel);
                var xx3 = a.quality.CompareTo(b.quality); //品阶
                var xx4 = a.lv.CompareTo(b.lv);
                var xx5 = a.fightPower.CompareTo(b.fightPower);

                var xx6 = a.suitTid.CompareTo(b.suitTid);
                if (xx1 != 0) {
                    return -xx1;
                }

                if (xx2 != 0) {
                    return -xx2;
                }

                if (xx3 != 0) {
                    return -xx3;
                }

                if (xx4 != 0) {
                    return -xx4;
                }

                if (xx5 != 0) {
                    return -xx5;
                }

                if (xx6 != 0) {
                    return xx6;
                }
            }

            return 0;
        };

        /// 装备品阶优先
        public static readonly Comparison<NewItemModel> EquipQuailtySort = (x, y) => {
            // Quality leads descending, then intensify level, level, fight power and getTime, all
            // descending; suitTid ascending is the final tie-breaker.
            var xDat = x.uid;
            var yDat = y.uid;
            if (xDat != "" && yDat != "") {
                var a = DB.NewEquipDB.GetEquip(xDat);
                var b = DB.NewEquipDB.GetEquip(yDat);
                var xx1 = a.quality.CompareTo(b.quality); //品阶
                var xx2 = a.intensifyLevel.CompareTo(b.intensifyLevel);
                var xx3 = a.lv.CompareTo(b.lv);
                var xx4 = a.fightPower.CompareTo(b.fightPower);
                var xx5 = a.getTime.CompareTo(b.getTime);

                var xx6 = a.suitTid.CompareTo(b.suitTid);
                if (xx1 != 0) {
                    return -xx1;
                }

                if (xx2 != 0) {
                    return -xx2;
                }

                if (xx3 != 0) {
                    return -xx3;
                }

                if (xx4 != 0) {
                    return -xx4;
                }

                if (xx5 != 0) {
                    return -xx5;
                }

                if (xx6 != 0) {
                    return xx6;
                }
            }

            return 0;
        };

        /// 装备战力优先
        public static readonly Comparison<NewItemModel> EquipFightPowerSort = (x, y) => {
            var xDat = x.uid;
            var yDat = y.uid;
            if (xDat != "" && yDat != "") {
                var a = DB.NewEquipDB.GetEquip(xDat);
                var b = DB.NewEquipDB.GetEquip(yDat);

                // The if order sets priority, not the variable names. Fight power, intensify
                // level, quality and level are descending, then getTime and suitTid ascending.
                var xx5 = a.fightPower.CompareTo(b.fightPower);
                var xx2 = a.intensifyLevel.CompareTo(b.intensifyLevel);
                var xx1 = a.quality.CompareTo(b.quality); //品阶


                var xx3 = a.lv.CompareTo(b.lv);
                var xx9 = a.getTime.CompareTo(b.getTime);

                var xx6 = a.suitTid.CompareTo(b.suitTid);
                if (xx5 != 0) {
                    return -xx5;
                }

                if (xx2 != 0) {
                    return -xx2;
                }

                if (xx1 != 0) {
                    return -xx1;
                }

                if (xx3 != 0) {
                    return -xx3;
                }

                if (xx9 != 0) {
                    return xx9;
                }


                if (xx6 != 0) {
                    return xx6;
                }
            }

            return 0;
        };

        /// 装备等级优先
        public static readonly Comparison<NewItemModel> EquipLvSort = (x, y) => {
            var xDat = x.uid;
            var yDat = y.uid;
            if (xDat != "" && yDat != "") {
                var a = DB.NewEquipDB.GetEquip(xDat);
                var b = DB.NewEquipDB.GetEquip(yDat);
                // Level leads descending, then intensify level, quality and fight power
                // descending; remaining ties go to earlier getTime, then ascending suitTid.
                var xx1 = a.lv.CompareTo(b.lv);
                var xx2 = a.intensifyLevel.CompareTo(b.intensifyLevel);
                var xx3 = a.quality.CompareTo(b.quality); //品阶
                var xx4 = a.fightPower.CompareTo(b.fightPower);

                var xx5 = a.getTime.CompareTo(b.getTime);
                var xx6 = a.suitTid.CompareTo(b.suitTid);
                if (xx1 != 0) {
                    return -xx1;
                }

                if (xx2 != 0) {
                    return -xx2;
                }

                if (xx3 != 0) {
                    return -xx3;
                }

                if (xx4 != 0) {
                    return -xx4;
                }

                if (xx5 != 0) {
                    return xx5;
                }

                if (xx6 != 0) {
                    return xx6;
                }
            }

            return 0;
        };

        /// 套装优先
        public static readonly Comparison<NewItemModel> EquipSuitSort = (x, y) => {
            var xDat = x.uid;
            var yDat = y.uid;
            if (xDat != "" && yDat != "") {
                var a = DB.NewEquipDB.GetEquip(xDat);
                var b = DB.NewEquipDB.GetEquip(yDat);

                // Ascending suitTid keeps pieces of one suit next to each other. Within a suit,
                // intensify level and quality are descending, fight power ascending, level
                // descending and getTime ascending.
                var xx6 = a.suitTid.CompareTo(b.suitTid);
                var xx2 = a.intensifyLevel.CompareTo(b.intensifyLevel);
                var xx1 = a.quality.CompareTo(b.quality); //品阶

                var xx4 = a.fightPower.CompareTo(b.fightPower);
                var xx3 = a.lv.CompareTo(b.lv);
                var xx5 = a.getTime.CompareTo(b.getTime);
                if (xx6 != 0) {
                    return xx6;
                }

                if (xx2 != 0) {
                    return -xx2;
                }

                if (xx1 != 0) {
                    return -xx1;
                }

                if (xx4 != 0) {
                    return xx4;
                }

                if (xx3 != 0) {
                    return -xx3;
                }

                if (xx5 != 0) {
                    return xx5;
                }
            }

            return 0;
        };

        /// 装备精炼道具
        public static readonly Comparison<NewItemModel> EquipIntensifyItemSort = (x, y) => {
            // Compares the item models themselves first: higher type first, then ascending
            // quality, then higher tid first.
            var xx1 = x.type.CompareTo(y.type);
            var xx2 = x.quality.CompareTo(y.quality);
            var xx3 = x.tid.CompareTo(y.tid);
            if (xx1 != 0) {
                return -xx1;
            }

            if (xx2 != 0) {
                return xx2;
            }

            if (xx3 != 0) {
                return -xx3;
            }

            // Records start null and are loaded only when both entries have type 3; with any other
            // type the pair stops here and compares equal.
            NewEquipModel a = null;
            NewEquipModel b = null;
            if (x.type == y.type && x.type == 3) {
                a = DB.NewEquipDB.GetEquip(x.uid);
                b = DB.NewEquipDB.GetEquip(y.uid);
            }

            if (a != null && b != null) {
                var xa2 = a.quality.CompareTo(b.quality); //品阶
                var xb2 = a.lv.CompareTo(b.lv);
                var xa3 = a.fightPower.CompareTo(b.fightPower);

                // For models tied on type, quality and tid, the stored equipment quality is
                // descending, then level ascending, then fight power ascending.
                if (xa2 != 0) {
                    return -xa2;
                }

                if (xb2 != 0) {
                    return xb2;
                }

                if (xa3 != 0) {
                    return xa3;
                }

                // The last tie-break parses both uids as long and orders them numerically, so uid
                // 98 precedes uid 105 even though it would follow as text; a non-numeric uid makes
                // long.Parse throw.
                var xa4 = long.Parse(x.uid);
                var xb4 = long.Parse(y.uid);
                var xc4 = xa4.CompareTo(xb4);

                if (xc4 != 0) {
                    return xc4;
                }
            }

            return 0;
        };
    }
}
