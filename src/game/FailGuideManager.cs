/*
 * Lazily created singleton that decides which failure guides apply for a given guide type.
 * CheckFGuideIdList picks the lineup for that type, runs six checks over it in a fixed order, and
 * returns the ids of the checks that passed followed by the FailedGuidance row count. FinishFGuide
 * closes the guide view and is called by the step classes. Each check resets and sets the shared
 * can flag and reads the heroList left by the last CheckFGuideIdList call, so that method must run
 * before any check is called on its own.
 */
using com.fentavan.mvc;
using game.proto;
using game.tab;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// 失败引导管理器
    /// </summary>
    public class FailGuideManager
    {
        private static FailGuideManager instance;
        /// <summary>
        /// The static checkList is created together with the first instance, so it exists before
        /// any check runs through GetIns.
        /// </summary>
        public static FailGuideManager GetIns
        {
            get
            {
                if (instance == null)
                {
                    checkList = new List<int>();
                    instance = new FailGuideManager();
                }
                return instance;
            }
        }

        bool can = false;
        List<model.HeroUpModel> heroList;
        /// <summary>
        /// Shared list: each CheckFGuideIdList call clears and refills this same object, so a list
        /// returned earlier changes with it.
        /// </summary>
        static List<int> checkList;

        int upHeroType = -1;
        public List<int> CheckFGuideIdList(int type)
        {
            checkList.Clear();
            if (type == (int)FGuideType.挂机突破)
            {
                GameLog.WenDebug("挂机Check");
                // For any other type heroList keeps its previous value, which is null before the
                // first matching call.
                heroList = DB.BattleArrayDB.GetHangHeros();
            }
            else if (type == (int)FGuideType.远征突破)
            {
                GameLog.WenDebug("远征Check");
                heroList = DB.BattleArrayDB.GetJourneyHeros();
            }
            upHeroType = type;
            can = false;
            if (CheckHeroLV())
            {
                // Ids 1 to 6 follow the check order of level, purifi, awaken, equip, intensify and
                // advance. If only awaken and intensify pass, the result is 3, 5 and then the
                // table count.
                checkList.Add(1);
            }
            if (CheckHeroPurifi())
            {
                checkList.Add(2);
            }
            if (CheckHeroAwake())
            {
                checkList.Add(3);
            }
            if (CheckHeroEquip())
            {
                checkList.Add(4);
            }
            if (CheckHeroEquipIntensify())
            {
                checkList.Add(5);
            }
            if (CheckHeroEquipAdvance())
            {
                checkList.Add(6);
            }
            var fguide = TableManager.GetTable<FailedGuidanceBean>("FailedGuidance");
            // The last element is the FailedGuidance row count, not a check id, so the list always
            // has at least one entry.
            checkList.Add(fguide.Count);
            GameLog.WenDebug("失败引导长度：" + checkList.Count);
            return checkList;
        }

        public void StartFGuide(int type)
        {

        }

        public void FinishFGuide()
        {
            // A missing guide view gives null and nothing is closed.
            var guideView = (GuideView)Context.viewHanlder.GetView(GuideView.Name);
            if (guideView != null)
            {
                // isCloseDestroy is set before Close so that this close runs with the destroy
                // setting.
                guideView.isCloseDestroy = true;
                guideView.Close();
                GameLog.WenDebug("关闭guideView");
            }
        }


        public bool CheckHeroLV()
        {
            can = false;
            HeroEchoListResponse response = DB.HeroDB.heroEchoListResponse;
            // Heroes whose id matches any echoHeroId in the echo list are skipped by the level
            // check.
            List<string> ids = new List<string>();
            for (int i = 0; i < response.ids.Count; i++)
            {
                HeroEchoListStruct item = response.ids[i];
                ids.Add(item.echoHeroId);
            }
            for (int i = 0; i < heroList.Count; i++)
            {
                var up = heroList[i];
                if (!ids.Contains(up.netData.id))
                {
                    // A null GetUpLevelError(1) counts as the hero being able to gain one level;
                    // the other checks use the same null-means-possible rule or a boolean query.
                    if (up.GetUpLevelError(1) == null)
                    {
                        can = true;
                        break;
                    }
                }
               
            }
            return can;
        }

        public bool CheckHeroPurifi()
        {
            can = false;
            for (int i = 0; i < heroList.Count; i++)
            {       
                var up = heroList[i];
               
                   
                // The purifi check has no echo-list filter and passes on the first hero with no
                // purifi error.
                if (up.GetPurifiError(1) == null)
                    {
                        can = true;
                        break;
                    } 

               
            }
            return can;
        }

        public bool CheckHeroAwake()
        {
            can = false;
            for (int i = 0; i < heroList.Count; i++)
            {
                var up = heroList[i];
                if (up.GetAwakenError(1) == null)
                {
                    can = true;
                    break;
                }
            }
            return can;
        }

        public bool CheckHeroEquip()
        {
            can = false;
            for (int i = 0; i < heroList.Count; i++)
            {
                var up = heroList[i];
                if (up.HaveMorePowerFreeEquip())
                {
                    can = true;
                    break;
                }
            }
            return can;
        }


        public bool CheckHeroEquipIntensify()
        {
            can = false;
            for (int i = 0; i < heroList.Count; i++)
            {
                var up = heroList[i];
                // Passes as soon as one hero can enhance its equipment, stopping the scan there.
                if (up.CanIntensifyHeroEquips())
                {
                    can = true;
                    break;
                }
               
            }
            return can;
        }

        public bool CheckHeroEquipAdvance()
        {
            can = false;
            for (int i = 0; i < heroList.Count; i++)
            {
                var up = heroList[i];
                // Passes as soon as one hero can advance its equipment; an empty lineup leaves can
                // false.
                if (up.CanAdvanceHeroEquips())
                {
                    can = true;
                    break;
                }

            }
            return can;
        }

    }
}
