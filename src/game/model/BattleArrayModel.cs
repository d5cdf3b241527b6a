/*
 * Wraps a server position record with its formation config and derives lineup figures from the
 * hero UIDs in netData.heroUpUidList, where "0" marks an empty slot. Hero data comes from
 * DB.HeroDB by UID. Camp bonuses come from the camp table and DB.BattleArrayDB.
 */
using System.Collections.Generic;
using System.Linq;
using game.proto;
using game.tab;

namespace game.model {
    public class BattleArrayModel {
        public readonly PositionStruct netData;
        public readonly FormationBean cfgData;

        public BattleArrayModel(PositionStruct netData) {
            this.netData = netData;
            this.cfgData = TableManager.GetFormationData(netData.positionId);
        }

        /// <summary>
        /// For each camp, the member count picks a bonus tier through GetActiveCampIndex. A result
        /// of -1 means no tier is reached, and that camp adds nothing.
        /// </summary>
        public List<CampBonusBean> GetCampExtraAttrList() {
            var campBonusCfgList = new List<CampBonusBean>();
            foreach (var campBean in TableManagerExt.GetCampTable().Values.ToArray()) {
                var memberCount = GetUpCountOfCamp(campBean.id);
                var campBonusCfgs = DB.BattleArrayDB.GetCampBonusCfgs(campBean.id);
                var activeCampIndex = DB.BattleArrayDB.GetActiveCampIndex(campBonusCfgs, memberCount);
                if (activeCampIndex != -1) {
                    campBonusCfgList.Add(campBonusCfgs[activeCampIndex]);
                }
            }

            return campBonusCfgList;
        }

        /// <summary>
        /// True as soon as any slot holds a UID other than "0".
        /// </summary>
        public bool HaveHero() {
            for (int i = 0; i < this.netData.heroUpUidList.Length; i++) {
                var item = this.netData.heroUpUidList[i];
                if (item != "0") {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A hero whose camp and job both equal campTid counts twice; UIDs for which the lookup
        /// returns null add nothing.
        /// </summary>
        public int GetUpCountOfCamp(int campTid) {
            var result = 0;
            foreach (var item in this.netData.heroUpUidList) {
                var heroModel = DB.HeroDB.GetHeroUpModelByUID(item);
                if (heroModel != null) {
                    if (heroModel.cfgData.camp == campTid) {
                        result++;
                    }

                    if (heroModel.cfgData.job == campTid) {
                        result++;
                    }
                }
            }

            return result;
        }

        public bool HaveUpHero(string targetUID) {
            for (var i = 0; i < netData.heroUpUidList.Length; i++) {
                if (this.netData.heroUpUidList[i] == targetUID) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Matches on the hero's netData.id.
        /// </summary>
        public bool HaveUpHero(HeroUpModel heroUpModel) {
            return HaveUpHero(heroUpModel.netData.id);
        }

        /// <summary>
        /// Sums totalFightPower over every slot that is not "0". For example, UIDs [a, "0", b] with
        /// powers 100 and 250 give 350.
        /// </summary>
        public int GetModelPower() {
            var uidArray = netData.heroUpUidList;
            var result = 0;
            foreach (var item in uidArray) {
                if (item != "0") {
                    var heroUpModel = DB.HeroDB.GetHeroUpModelByUID(item);
                    result += heroUpModel.totalFightPower;
                }
            }

            return result;
        }
    }
}
