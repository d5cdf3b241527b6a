/*
 * Holds two data models: one pairs a hero id with a dictionary of base attribute values, and one
 * wraps a pay-activity config with a claim count and derives claimed and red-dot flags from them.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using game;
using game.tab;
//永久老英雄界面 天赋  （一级）    
[Hotfix]
public class OldHeroBaseAttrModel
{
    public int heroTid;
    public Dictionary<int, double> oldBaseAttrDic;
    public OldHeroBaseAttrModel(int heroTid, Dictionary<int, double> oldBaseAttrList)
    {
        this.heroTid = heroTid;
        this.oldBaseAttrDic = oldBaseAttrList;
    }
}
//日周首充信息model
[Hotfix]
public class DayOrWeekRechargeModel
{
    public int id;
    public int count;
    public PayActivityBean cfgData;
    public bool isGetOover;
    public bool isRed;
    public DayOrWeekRechargeModel(PayActivityBean cfgData, int count)
    {
        this.cfgData = cfgData;
        if (cfgData == null)
        {
            return;
        }
        this.id = cfgData.id;
        this.count = count;
        this.isRed = false;
        // Claimed only when count equals frequency; e.g. frequency 3 with count 3 gives true,
        // count 2 gives false.
        if (cfgData.frequency - count == 0)//领取完毕
        {
            isGetOover = true;
        }
        else
        {
            isGetOover = false;
        }
        // Only free entries (money 0) show the red dot, and only before the first claim.
        if (cfgData.money == 0)
        {
            isRed = count == 0 ? true : false;//免费的红点提示一下
        }
    }
}
