/*
 * Builds equipment set data from the suit table for one set id. The owned count starts at 1, and
 * the set is active once that count reaches piece_num.
 */
using UnityEngine;
using XLua;

namespace game
{
    [Hotfix]
    public class SuitModel
    {
        public int tid; // 套装Id
        public string name;// 套装名字
        public int value;// 目前拥有数量
        public double maxValue;// 满足数量
        public string icon;
        public int skill; // 增加属性id
        public string describe; //描述
        public bool isActivate; // 是否激活
        public NewEquipModel equipModel;
        public SuitModel(int tid)
        {
            this.tid = tid;
            tab.XQEquipSuitBean item = TableManager.GetXQEquipSuitData(tid);
            // With no table row, only tid is set and isActivate stays false.
            if (item == null)
            {
                return;
            }
            name = item.name;
            value = 1;
            maxValue = item.piece_num;
            icon = "ui://Common2/" + item.icon;
            skill = item.suit_skill;
            describe = item.describe;
            // Example: piece_num 1 activates at once; piece_num 3 leaves the set inactive.
            isActivate = value >= maxValue;
        }
    }
}
