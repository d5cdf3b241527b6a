/*
 * Holds the display and cost data for one skill, found by its table id. The constructor fills the
 * text fields with placeholder strings and stores tid, heroId and originStar. It creates the cost
 * dictionary only when TableManager returns skill data for that tid. Every other field keeps its
 * default value here.
 */
using System.Collections.Generic;
using DG.Tweening;
using game.proto;
using UnityEngine;
using XLua;

namespace game
{
    [Hotfix]
    public class SkillModel
    {
        /// <summary>
        /// tid, heroId and originStar are stored on the model.
        /// </summary>
        public SkillModel(int tid, int heroId = 0, int originStar = 3)
        {
            name = "???";
            iconPath = "???";
            animationPath = "???";
            soundPath = "???";
            this.tid = tid;
            this.heroId = heroId;
            this.originStar = originStar;
            // With no skill data for this tid, skillCost stays null, so readers of it must allow
            // for that.
            if (TableManager.GetXqSkillData(tid) != null)
            {
                SetSkillCost();
            }
        }

        public void SetSkillCost()
        {
            // Each call swaps in a new empty dictionary and drops any cost entries held before.
            skillCost = new Dictionary<int, List<ItemStruct>>();
        }

        public int tid;
        public string name;
        public int level;
        public string iconPath;
        public string animationPath;
        public string soundPath;
        public int skillType;
        public string tab;
        public int burnSoul;
        public int getSoul;
        public int cd;
        public int heroId;
        public int originStar;
        public int skillUpCount;
        public int maxLevel;
        public Dictionary<int, List<ItemStruct>> skillCost;
    }
}
