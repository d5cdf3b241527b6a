/*
 * Runs the monster-siege event screen: opening it asks the server for the event state, and the
 * MonsterInfo reply builds the allInfo model that every other handler reads and updates. Server
 * pushes for HP, ranks, own sort, refreshes and fight results update that model and redraw parts
 * of the screen. A one-second timer keeps the event countdown and the challenge button current,
 * and can also start automatic challenges. A fight reply either opens the battle view or takes the
 * skip path; both end in a ShowMsg overload. A red bag that arrives while the battle view is open
 * is held in haveRedBag and shown once the battle ends. Handlers that read allInfo rely on the
 * MonsterInfo reply having arrived first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using com.fentavan.net.socket;
using FairyGUI;
using game.common;
using game.constant;
using game.fairy;
using game.model;
using game.module.common;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.MonsterAttackCity;
using Script.core.u3d.tick;
using Script.game.constant;
using Script.game.utils;
using UnityEngine;


namespace game{

/// <summary>
/// The screen is built on FairyBaseView, with the generated UI_MonsterAttackCityView as its
/// container and no argument or result types.
/// </summary>
public class MonsterAttackCityView:FairyBaseView<UI_MonsterAttackCityView,object,object>
{
  /// <summary>
  /// The full type name is the key this view uses with Mvc.Open/Close, ViewControlUtils lookups and
  /// the alert owner.
  /// </summary>
  public static readonly string Name=typeof(MonsterAttackCityView).FullName;           
  
  /// <summary>
  /// Holds the id of the one-second loop timer. It starts at -1, is passed into DoLoop each time
  /// InitMonsterView runs, and is cleared in OnClose.
  /// </summary>
  private int tick=-1;
  
  /// <summary>
  /// 全部信息
  /// </summary>
  private MyMonsterMondel allInfo;

  /// <summary>
  /// Set while the battle view is playing our own fight. SetChallengeBtn checks it so
  /// auto-challenge does not send a new request during that fight, and both ShowMsg overloads reset
  /// it.
  /// </summary>
  private bool isChallenge;

  /// <summary>
  /// Set by a fight result of 1 or by an HP push at or below zero. It picks type 1 instead of 0 for
  /// the damage tip and the red bag.
  /// </summary>
  private bool isFinalBlow;

  /// <summary>
  /// 我的伤害
  /// </summary>
  private int myDamage;

  /// <summary>
  /// 最后一击
  /// </summary>
  private string finalBlowNmae;
  
  /// <summary>
  /// 最后一击伤害
  /// </summary>
  private int finalDamage;

  /// <summary>
  /// Monster id saved from the HP push that brought HP to zero or below. The red bag opened from
  /// the push and from the battle callback uses it, while the skip path uses
  /// allInfo.currentMonsterId.
  /// </summary>
  private int finalMonsterId;

  /// <summary>
  /// boss战过程中有无红包推送过来
  /// </summary>
  private bool haveRedBag=false;
  
  public MonsterAttackCityView()
  {
   // The resource path and view level are set in the constructor, before Init loads the package.
   resPath = "ui/MonsterAttackCity";
   this.lv = MvcConst.View_Lv_1;
  }

  public override void Init()
  {
   // Init runs the one-time setup: bind the generated components, create the container, then wire
   // the buttons. Per-open work is done in OnOpen.
   MonsterAttackCityBinder.BindAll();
   InitContainer(UI_MonsterAttackCityView.CreateInstance());
   InitBtns();
  }
  
  public override void OnOpen(object param)
  {
   // Both renderers are assigned before SetDamageList sets numItems, so the rows can be drawn when
   // the first info reply arrives.
   container.m_allDamageList.itemRenderer = AllDamageRender;
   
   container.m_heightDamageList.itemRenderer = OnceDamageRender;
   
   // The request goes out before the handlers are registered. allInfo stays unset until the
   // S_MonsterInfo reply runs InitMonsterView.
   SocketRequests.MonsterInfo();
   
   onCmd(CmdConst.S_MonsterInfo, InitMonsterView);
   onCmd(CmdConst.S_PushMonsterHp,SetMonsterNewHp);
   onCmd(CmdConst.S_PushMonsterRank,SetRank);
   onCmd(CmdConst.S_PushMonsterSort,SetMySort);
   onCmd(CmdConst.S_MonsterRefresh,SetSkipcooling);
   onCmd(CmdConst.S_MonsterDamageList,ShowMoreRankInfo);
   onCmd(CmdConst.S_MonsterFightResult,SetNewInfo);
   onCmd(CmdConst.S_FightResult,StartFightView);
   onCmd(CmdConst.S_PushMonsterRedBag,ShowRedBag);
   
   // DamageTipsView shows other players' hits sent through NC.MonsterTips_Show. OnClose closes it.
   Mvc.Open(DamageTipsView.Name, null);
  }

  /// <summary>
  /// 有红包推送
  /// </summary>
  private void ShowRedBag(object data)
  {
   GameLog.WenDebug("红包推送");
   // The red bag opens at once only if the battle view is missing or closed. Otherwise haveRedBag
   // is set and ShowMsg(int) opens it after the battle.
   var temView = ViewControlUtils.GetViewByName(JourneyBattleView.Name);
   if (temView == null||!temView.isOpen)
   {
    GameLog.WenDebug("不在战斗，打开红包");
    GameLog.WenDebug($"击杀的玩家名字：{finalBlowNmae}");
    // Any open red bag view is closed first so the new argument is applied.
    if (ViewControlUtils.GetViewByName(MonsterRedBagView.Name) != null)
    {
     Mvc.Close(MonsterRedBagView.Name,false);
    }
    Mvc.Open(MonsterRedBagView.Name, new MonsterRedBagView.Arg()
    {
     type=isFinalBlow?1:0,
     monsterId=finalMonsterId,
     name=finalBlowNmae
    });
    haveRedBag = false;
   }
   else
   {
    haveRedBag = true;
   }
  }

  /// <summary>
  /// 显示更多排行信息
  /// </summary>
  private void ShowMoreRankInfo(object data)
  {
   // The reply from either rank button updates our own sort and damage figures, and the same data
   // is then passed to DamageRankView.
   MonsterDamageListResponse temData=(MonsterDamageListResponse)data;

   allInfo.highestSort = temData.highestSort;
   allInfo.myOnceDamage = temData.highestDamage;
   allInfo.mySumSort = temData.sumSort;
   allInfo.myAllDamage = temData.sumDamage;
   SetMyInfo();
   Mvc.Open(DamageRankView.Name,temData);
  }
  
  private void SetNewInfo(object data)
  {
   MonsterFightResultResponse temData=(MonsterFightResultResponse)data;
        
   GameLog.WenDebug("我的战斗结果返回");
   // A result of -1 returns early and changes nothing. A result of 1 marks a final blow, and any
   // other value clears that flag.
   if (temData.result == -1)
   {
    return;
   }
        
   isFinalBlow = temData.result == 1;
   // Total damage grows by each fight, and the best single hit keeps the maximum. Example: stored
   // best 500 with a new hit of 800 gives 800, and a total of 1200 becomes 2000.
   allInfo.myAllDamage += temData.damage;
   allInfo.currentMonsterId = temData.beanId;
   if (allInfo.myOnceDamage < temData.damage)
   {
    allInfo.myOnceDamage = temData.damage;
   }
   myDamage = temData.damage;
   // The server fight time becomes the new cooldown start, which CanChanllege checks on each tick.
   allInfo.lastChallengeTime=temData.fightTime;
   SetMyInfo();
  }
  
  private void StartFightView(object data)
  {
   // With the skip toggle on, no battle view opens and the parameterless ShowMsg ends the round at
   // once. Otherwise isChallenge holds auto-challenge back until the battle callback runs.
   FightResultResponse temData=(FightResultResponse)data;           
   //跳过战斗
   if (container.m_jumpFightBtn.selected)
   {
    isChallenge = false;
    ShowMsg();
    return;
   }
   GameLog.WenDebug("进行战斗");
   isChallenge = true;
   // The first boss bean may be null. The title and background path then fall back to an empty
   // string.
   var tem = allInfo.GetMonsterSiegeBossBean(0);
   Mvc.Open(JourneyBattleView.Name,new JourneyBattleView.Arg()
   {
    battleData = temData,
    title = tem == null ? "" : tem.name,
    battleResultCallback = ShowMsg,
    canQuit = false,
    mode = 1  ,
    bgPath = tem == null ? "" : "map/" + tem.battlebg,
   });
  }

  /// <summary>
  /// Battle-view callback; its int argument is not read. It shows our damage tip and any red bag
  /// that was held back, then clears the three flags so the next challenge can proceed.
  /// </summary>
  private void ShowMsg(int obj)
  {
   GameLog.WenDebug("战斗过程结束");
   Mvc.Open(MyDamageTipsView.Name,new MyDamageTipsView.Arg()
   {
    type=isFinalBlow?1:0,
    damage=myDamage
   });
   
   if (haveRedBag)
   {
    GameLog.WenDebug($"击杀的玩家名字：{finalBlowNmae}");
    if (ViewControlUtils.GetViewByName(MonsterRedBagView.Name) != null)
    {
     Mvc.Close(MonsterRedBagView.Name,false);
    }
    Mvc.Open(MonsterRedBagView.Name, new MonsterRedBagView.Arg()
    {
     type=isFinalBlow?1:0,
     monsterId=finalMonsterId,
     name=finalBlowNmae
    });
   }

   isChallenge = false;
   isFinalBlow = false;
   haveRedBag = false;
  }

  /// <summary>
  /// Skip path. The damage tip is not opened here because SetMonsterNewHp opens it when skip is
  /// selected and the push names us.
  /// </summary>
  private void ShowMsg()
  {
   GameLog.WenDebug("跳过战斗");
   if (haveRedBag)
   {
    Mvc.Open(MonsterRedBagView.Name, new MonsterRedBagView.Arg()
    {
     type=isFinalBlow?1:0,
     monsterId=allInfo.currentMonsterId,
     name=finalBlowNmae
    });
   }
   isChallenge = false;
   isFinalBlow = false;
   haveRedBag = false;
  }

  private void SetSkipcooling(object data)
  {
   MonsterRefreshResponse temData=(MonsterRefreshResponse)data;

   // The reply is acted on only when msg equals 1. Setting lastChallengeTime to 0 clears the
   // cooldown, and the new refresh count updates the cost label.
   if (temData.msg == 1)
   {
    GameLog.WenDebug("花金币跳过冷却");
    GameLog.WenDebug($"自动调冷却：{temData.spendMoneySetting}");
    allInfo.lastChallengeTime = 0;
    allInfo.spendMoney = temData.spendMoneySetting;
    allInfo.monsterRefreshCount = temData.count;
    SetTickedBtn();
    // Calls the challenge button's click handler, so Challenge runs again with the updated model.
    container.m_challengeBtn.onClick.Call();
   }
  }

  private void SetMySort(object data)
  {
   PushMonsterSortResponse temData=(PushMonsterSortResponse)data;
   
   allInfo.mySumSort = temData.sumSort;
   allInfo.highestSort = temData.highestSort;
   SetMyInfo();
  }
  
  private void SetRank(object data)
  {
   PushMonsterRankResponse temData=(PushMonsterRankResponse)data;
   // Both rank lists are replaced as a whole. SetDamageList then redraws them through numItems.
   allInfo.allDamageList = temData.sumList;
   allInfo.onceDamageList = temData.highestList;
   SetDamageList();
  }

  /// <summary>
  /// 当前血量更新
  /// </summary>
  private void SetMonsterNewHp(object data)
  {
   GameLog.WenDebug("血量更新");
   PushMonsterHpResponse temData=(PushMonsterHpResponse)data;
   
   //判断是否是我打的
   int totleDamage = Math.Abs(temData.hp - allInfo.currentMonsterHp);
   allInfo.currentMonsterHp = temData.hp;
   allInfo.currentMonsterId = temData.monsterId;
   isFinalBlow = false;
   // Hits by other players go to the floating DamageTipsView. Our own hit is only stored for the
   // damage tip.
   if (temData.name!=DB.MainDB.playerInfoStruct.name)
   {
    Mvc.Send(NC.MonsterTips_Show, new DamageTipsView.Arg()
    {
     damage = totleDamage,
     name=temData.name
    });
   }
   else
   {
    myDamage = totleDamage;
   }
   
   // A push at or below zero records the killer's name, the damage and the monster id for the red
   // bag, and sends Monster_Die.
   if (temData.hp <= 0)
   {
    GameLog.WenDebug("是最后一击了");
    GameLog.WenDebug($"finalBlowNmae：{temData.name}");
    isFinalBlow = true;
    finalBlowNmae=temData.name;
    finalDamage = totleDamage;
    finalMonsterId = temData.monsterId;
    Mvc.Send(NC.Monster_Die, null);
   }

   //1.战斗过程中吗
   if (container.m_jumpFightBtn.selected&&temData.name==DB.MainDB.playerInfoStruct.name)
   {
    Mvc.Open(MyDamageTipsView.Name,new MyDamageTipsView.Arg()
    {
     type=isFinalBlow?1:0,
     damage=myDamage
    });
   }
   
   //2.最后一次打死
   if (allInfo.currentMonsterHp <= 0)
   {
    GameLog.WenDebug("重新请求主信息");
    SocketRequests.MonsterInfo();
   }
   SetMonsterInfo();
  }
#region 刷新界面

  private void InitMonsterView(object data)
  {
   GameLog.WenDebug("主信息刷新");
   MonsterInfoResponse temData=(MonsterInfoResponse)data;

   //第一次进入游戏或者上一场结算过了重新初始化数据
   GameLog.WenDebug($"怪物id：{temData.beanId}");
   // Each info reply replaces the whole model, including the rank lists and our own figures.
   allInfo = new MyMonsterMondel(temData);
   
   GameLog.WenDebug($"花费次数：{allInfo.monsterRefreshCount}");
   GameLog.WenDebug($"挑战跳过：{allInfo.spendMoney}");
   
   RefreshView(allInfo);
   // Every 1000 ms, TimeComplete redraws the countdown and the challenge button.
   tick = UnityTick.timer.DoLoop(1000, TimeComplete,tick);
   GameLog.WenDebug($"时间搓：{allInfo.activeEndTime}");
  }

  private void RefreshView(MyMonsterMondel data)
  {
   SetMonsterInfo();
   SetActiveTime(data.activeEndTime,data.activeCheckTime);
   SetChallengeBtn();
   SetMyInfo();
   SetDamageList();
   SetTickedBtn();

  }

  private void SetTickedBtn()
  {
   int tem = allInfo.monsterCfg.buyinterval[0].num;
   // The toggles are restored from PlayerPrefs keys joined with the player id, where a stored 1
   // means on.
   container.m_autoChallenge.selected = PlayerPrefs.GetInt("autoMonster" + DB.MainDB.playerInfoStruct.id) == 1;
   container.m_jumpFightBtn.selected = PlayerPrefs.GetInt("skipMonster" + DB.MainDB.playerInfoStruct.id) == 1;
   var itemData = TableManager.GetItemData(allInfo.monsterCfg.buyinterval[0].itemid);
   // Cost is num2 × refresh count + num. Example: num 50, num2 10, three refreshes gives 80. It is
   // shown with the icon of the item from the first buyinterval entry.
   container.m_challengeCost.SetVar("value",(allInfo.monsterCfg.buyinterval[0].num2 * allInfo.monsterRefreshCount+tem).ToString()).SetVar("image",UICommonUtils.GetCommonUrl(itemData.icon)).FlushVars();
  }

  //设置倒计时
  private void TimeComplete()
  {
   // Runs every second: updates the event countdown and the challenge button, which may send an
   // automatic fight request.
   SetActiveTime(allInfo.activeEndTime,allInfo.activeCheckTime);
   SetChallengeBtn();
  }
  
  /// <summary>
  /// 已经无战斗信息这个活动就没了
  /// </summary>
  private void CloseView(object data)
  {
   // Both alert buttons lead here. If ViewControlUtils gives a return view it is opened, and this
   // view closes either way.
   if (ViewControlUtils.ReturnView(Name) != null)
   {
    Mvc.Open(ViewControlUtils.ReturnView(Name),null);
   }

   Close();
  }

  /// <summary>
  /// 怪物血量
  /// </summary>
  private void SetMonsterHp(int newHp)
  {
   // HP text uses unit formatting. The bar maximum and the percentage both use the life of attr
   // entry 0. Example: 7500 of 10000 shows 75.0%.
   int totleHp=allInfo.GetMonsterAttrInfo(0).life;
   container.m_monsterHpText.text = ColorQualityUtils.SetNumUnits(newHp) + "/" + ColorQualityUtils.SetNumUnits(totleHp);
   container.m_hpProgressBar.max=allInfo.GetMonsterAttrInfo(0).life;
   container.m_hpProgressBar.value = newHp;
   double tem=(double)newHp / (double)allInfo.GetMonsterAttrInfo(0).life;
   container.m_hpProgressText.text = $"{tem*100:F1}%";
  }

  /// <summary>
  /// 挑战按钮设置
  /// </summary>
  private void SetChallengeBtn()
  {
   // Past the event end time the button shows plain text with no cost, and nothing else is
   // checked.
   var serverTime = TimeUtils.GetCurrentTimestamp();
   //表示挑战时间已过，停止计时
   if (serverTime > allInfo.activeEndTime)
   {
    container.m_challengeBtn.title = "挑战";
    container.m_challengeCost.visible = false;
    return;
   }
   
   if (!allInfo.CanChanllege(allInfo.lastChallengeTime))
   {
    TimeSpan tem = TimeUtils.GetCountdownTime(allInfo.GetTimeByDelay(allInfo.lastChallengeTime,0));
    string time = "";
    // The remaining cooldown is shown in whole seconds, padded to two digits. Example: 7.6 s shows
    // as 07.
    time = Math.Floor(System.Math.Abs(tem.TotalSeconds)).ToString().PadLeft(2, '0');

    container.m_challengeBtn.title = $"挑战({time})";
    container.m_challengeCost.visible = true;
   }
   else
   {
    container.m_challengeBtn.title = "挑战";
    container.m_challengeCost.visible = false;
    // Auto-challenge sends a fight request on any tick where the cooldown is over, no own battle
    // is playing and the toggle is on. The skip toggle only changes the log here; StartFightView
    // decides later how the fight is shown.
    if (!isChallenge&&container.m_autoChallenge.selected)
    {
     //选择了跳过战斗
     if (container.m_jumpFightBtn.selected)
     {
      GameLog.WenDebug("自动战斗并跳过战斗");
      if (serverTime > allInfo.activeEndTime)
      {
       container.m_autoChallenge.selected = false;
       container.m_jumpFightBtn.selected = false;
       Mvc.Open(MessagePopupView.Name, "魔物入侵结算时间中");
       return;
      }
      SocketRequests.MonsterFightResult("");
     }
     else
     {
      GameLog.WenDebug("自动战斗并但是不跳过战斗");
      if (serverTime > allInfo.activeEndTime)
      {
       container.m_autoChallenge.selected = false;
       container.m_jumpFightBtn.selected = false;
       Mvc.Open(MessagePopupView.Name, "魔物入侵结算时间中");
       return;
      }
      SocketRequests.MonsterFightResult("");
     }
    }
   }
  }

  /// <summary>
  /// 设置活动时间
  /// </summary>
  private void SetActiveTime(long endTime,long checkTime)
  {
   //如果活动开始时间未到则显示倒计时，不能挑战
   long serverTime = TimeUtils.GetCurrentTimestamp();
   long topTime = -1;
   long bottomTime = -1;
   //判断两个时间谁是用来参考的
   if (checkTime > endTime)
   {
    topTime = checkTime;
    bottomTime = endTime;
   }
   else
   {
    topTime = endTime;
    bottomTime = checkTime;
   }
   
   
   if (serverTime < bottomTime)
   {
    TimeSpan tem = TimeUtils.GetCountdownTime(bottomTime);
    // Hours come from TotalHours, so whole days are folded into the hour field. Example: 1 day 2 h
    // 5 m 3 s shows as 26:05:03.
    container.m_activityTime.SetVar("type", "进行").
              SetVar("time",Math.Floor(tem.TotalHours).ToString().PadLeft(2, '0')+":"+Math.Floor((decimal)tem.Minutes).ToString().PadLeft(2, '0')+":" +Math.Floor((decimal)tem.Seconds).ToString().PadLeft(2, '0') ).FlushVars(); 
   }    
   else
   {
    // From bottomTime on, the countdown runs toward topTime.
    TimeSpan tem = TimeUtils.GetCountdownTime(topTime);
    container.m_activityTime.SetVar("type", "结算").
              SetVar("time",Math.Floor(tem.TotalHours).ToString().PadLeft(2, '0')+":"+Math.Floor((decimal)tem.Minutes).ToString().PadLeft(2, '0')+":" +Math.Floor((decimal)tem.Seconds).ToString().PadLeft(2, '0') ).FlushVars(); 
    //活动时间结束了关闭界面
    if (serverTime>=topTime)
    {
     // Once topTime has passed, an alert is shown whose confirm and cancel both run CloseView, and
     // the time label is replaced with a closed message.
     AlertView.GetInstance().Show("当前活动已关闭", CloseView,CloseView, Name);
     container.m_activityTime.text = "活动结束";
    }    
      
   } 
  }
  
  /// <summary>
  /// 怪物设置
  /// </summary>
  private void SetMonsterInfo()
  {
   // Redraws HP from the model's current value and the level label from attr entry 0.
   SetMonsterHp(allInfo.currentMonsterHp);
   container.m_monsterLv.SetVar("Lv", allInfo.GetMonsterAttrInfo(0).lv.ToString()).FlushVars();
  }

  /// <summary>
  /// 设置我的信息
  /// </summary>
  private void SetMyInfo()
  {
   // A total damage of zero hides both rank labels, because no rank applies yet. The two damage
   // numbers are still written.
   if (allInfo.myAllDamage != 0)
   {
    container.m_myRankNum.visible = container.m_myHeightDamageRank.visible = true;
    container.m_myRankNum.SetVar("value",allInfo.mySumSort.ToString()).FlushVars(); 
    container.m_myAllDamageNum.SetVar("value",allInfo.myAllDamage.ToString()).FlushVars();
    container.m_myHeightDamageRank.SetVar("value",allInfo.highestSort.ToString()).FlushVars();
    container.m_myHeightDamageNum.SetVar("value",allInfo.myOnceDamage.ToString()).FlushVars();
   }
   else
   {
    container.m_myRankNum.visible = container.m_myHeightDamageRank.visible = false;
    container.m_myAllDamageNum.SetVar("value",allInfo.myAllDamage.ToString()).FlushVars();
    container.m_myHeightDamageNum.SetVar("value",allInfo.myOnceDamage.ToString()).FlushVars();
   }
  }
  
  /// <summary>
  /// 设置伤害排行信息
  /// </summary>
  private void SetDamageList()
  {
   // Only the total-damage list count decides whether both refresh tips show.
   if (allInfo.allDamageList.Count == 0)
   {
    container.m_allDamageRefreshTIps.visible = container.m_onceDamageRefreshTIps.visible = true;
   }
   else
   {
    container.m_allDamageRefreshTIps.visible = container.m_onceDamageRefreshTIps.visible = false;
    container.m_allDamageList.numItems = allInfo.allDamageList.Count;
    container.m_heightDamageList.numItems = allInfo.onceDamageList.Count;
   }
  }

  private void AllDamageRender(int index, GObject item)
  {
   var temItem = FairyILRObject.Cast<UI_MonsterContext>(item);
   // Rows show index+1 as the rank. The entry's hp field is shown as the damage value.
   var data = allInfo.allDamageList[index];
   temItem.m_number.SetVar("index", (index+1).ToString()).FlushVars();
   temItem.m_damageText.SetVar("value",data.hp.ToString()).FlushVars();
   temItem.m_nameText.SetVar("name", data.name).FlushVars();
  }

  private void OnceDamageRender(int index, GObject item)
  {
   var temItem = FairyILRObject.Cast<UI_MonsterContext>(item);
   var data = allInfo.onceDamageList[index];
   temItem.m_number.SetVar("index", (index + 1).ToString()).FlushVars();
   temItem.m_damageText.SetVar("value",data.hp.ToString()).FlushVars();
   temItem.m_nameText.SetVar("name", data.name).FlushVars();
  }

  #endregion
  
  #region 按钮

  private void InitBtns()
  {
   // Click handlers are registered once, from Init.
   OnClick(container.m_closeBtn.onClick,OnClickCloseBtn);
   OnClick(container.m_killListBtn.onClick,OnClickKillList);
   OnClick(container.m_moreSumDamageText.onClick,OnClickSumDamageRankBtn);
   OnClick(container.m_moreHighestDamageText.onClick,OnClickHighestDamageRankBtn);
   OnClick(container.m_defenseBattleArrayBtn.onClick,OpenDefenseBattleArray);
   OnClick(container.m_autoChallenge.onClick, AutoChallenge);
   OnClick(container.m_jumpFightBtn.onClick, JumpChallenge);
   OnClick(container.m_monsterAttackTipsBtn.onClick, OpenTips);
   OnClick(container.m_challengeBtn.onClick, Challenge);
  }

  private void Challenge(EventContext context)
  {
   DotManager.PlayerDot(DotConst.MobPlace_challengeBtn);
   GameLog.WenDebug("是否可以挑战："+allInfo.CanChanllege(0));
   GameLog.WenDebug($"自动花金币跳过冷却：{allInfo.spendMoney}");
   var serverTime = TimeUtils.GetCurrentTimestamp();
   
   // The end-time check comes first, so neither a fight nor a paid refresh is sent after the event
   // ends.
   if (serverTime > allInfo.activeEndTime)
   {
    Mvc.Open(MessagePopupView.Name, "魔物入侵结算时间中");
    return;
   }
   
   if (allInfo.CanChanllege(0))
   {
    //怪物活着
    if (allInfo.currentMonsterHp > 0)
    {
     if (serverTime > allInfo.activeEndTime)
     { 
      Mvc.Open(MessagePopupView.Name, "魔物入侵结算时间中");
      return;
     }
     GameLog.WenDebug("挑战");
     SocketRequests.MonsterFightResult(""); 
    }
    else
    {
     Mvc.Open(MessagePopupView.Name, "怪物正在复活");
    }
   }
   else
   {
    GameLog.WenDebug("需要消耗金币去打Boss");
    // spendMoney comes from the server's auto-pay setting. When it is 1, the refresh is bought
    // without asking if the coins cover the cost from SetTickedBtn. Otherwise
    // MonsterAttackCityTips2View opens with the model.
    if (allInfo.spendMoney == 1)
    {
     int tem = allInfo.monsterCfg.buyinterval[0].num;
     int hadCost = allInfo.monsterCfg.buyinterval[0].num2 * allInfo.monsterRefreshCount + tem;
     if (CostHelper.CanExpendAllCoin(hadCost))
     {
      // The refresh request and the fight request are sent one after the other, without waiting
      // for the refresh reply.
      SocketRequests.MonsterRefresh(1);
      //判断时间是否结算了怪物才消失
      if (serverTime > allInfo.activeEndTime)
      {
       Mvc.Open(MessagePopupView.Name, "魔物入侵结算时间中");
       return;
      }
      SocketRequests.MonsterFightResult("");   
     }
     else
     {
      Mvc.Open(MessagePopupView.Name, "绑金或者金币不足");
     } 
    }
    else
    {
     Mvc.Open(MonsterAttackCityTips2View.Name,allInfo);
    }
   }
   
  }

  private void OpenTips(EventContext context)
  {
   Mvc.Open(MonsterAttackDescView.Name, null);
  }
  
  /// <summary>
  /// 打开阵容设置
  /// </summary>
  private void OpenDefenseBattleArray(EventContext context)
  {
   DotManager.PlayerDot(DotConst.MobPlace_challenge_EmbattleBtn);
   // Opens the formation editor in save mode, with an empty enemy array and no fight callback.
   FormationView.Open(BattleArrayView.Name, new FormationArg()
   {
    enemyArray=new EnemyData[] {},
    goFightEvent=null,
    type = 1,
    mode = 0,
    battleBtnText = "保存",
    title = "挑战阵容", 
   });
  }

  /// <summary>
  /// 跳过战斗
  /// </summary>
  private void JumpChallenge(EventContext context)
  {
   if (TimeUtils.GetCurrentTimestamp() > allInfo.activeEndTime)
   {
    container.m_jumpFightBtn.selected = false;
    Mvc.Open(MessagePopupView.Name, "魔物入侵结算时间中"); 
    return;
   }
   
   // The skip state is stored per player id and read back in SetTickedBtn.
   bool temTag = ((GObject)context.sender).asButton.selected;
   PlayerPrefs.SetInt("skipMonster"+DB.MainDB.playerInfoStruct.id, temTag ? 1 : 0);
  }
  
  /// <summary>
  /// 自动挑战
  /// </summary>
  private void AutoChallenge(EventContext context)
  {
   if (TimeUtils.GetCurrentTimestamp() > allInfo.activeEndTime)
   {
    container.m_autoChallenge.selected = false;
    Mvc.Open(MessagePopupView.Name, "魔物入侵结算时间中"); 
    return;
   }
   bool tem = ((GObject)context.sender).asButton.selected;
   
   Dictionary<int, NobilityBean> tables = TableManager.GetTable<NobilityBean>("Nobility");
   List<int> keys = new List<int>(tables.Keys);
   NobilityBean model = new NobilityBean();
   // Finds the first Nobility row, in key order, whose autobattle is 1. If no row matches, the
   // default NobilityBean created above is used.
   for (int i = 0; i < keys.Count; i++)
   {
    NobilityBean cfg = tables[keys[i]];

    if (cfg.autobattle == 1)
    {
     model = cfg;
     break;
    }
   }

   // A player below that tier has the toggle forced off and is told which tier is needed, so 0 is
   // what gets stored.
   if (DB.MainDB.playerInfoStruct.nobilityId < model.nobility_id)
   {
    tem = ((GObject)context.sender).asButton.selected = false;
    Mvc.Open(MessagePopupView.Name, string.Format("达到【{0}】时代，开启自动挑战。", model.nobility_name));
   }
   PlayerPrefs.SetInt("autoMonster"+DB.MainDB.playerInfoStruct.id, tem ? 1 : 0);
  }

  /// <summary>
  /// 打开伤害排行
  /// </summary>
  private void OnClickSumDamageRankBtn(EventContext context)
  {
   // Both rank buttons send the same request. ShowMoreRankInfo opens the rank view when the reply
   // arrives.
   SocketRequests.MonsterDamageList();
  }
  
  /// <summary>
  /// 打开最高伤害排行
  /// </summary>
  private void OnClickHighestDamageRankBtn(EventContext context)
  {
   SocketRequests.MonsterDamageList();
  }

  /// <summary>
  /// 关闭界面
  /// </summary>
  private void OnClickCloseBtn(EventContext context)
  {
   // Closing goes through ViewControlUtils.OpenAssign with this view's name.
   ViewControlUtils.OpenAssign(Name);
  }
  
  /// <summary>
  /// 打开最终一击界面
  /// </summary>
  private void OnClickKillList(EventContext context)
  {
   DotManager.PlayerDot(DotConst.MobPlace_CinderellaManBtn);
   Mvc.Open(FinallyAttackRankView.Name, null);
  }

  #endregion

  public override void OnClose()
  {
   GameLog.DADDebug("怪物攻城关了关了");
   //关闭监听
   SocketRequests.MonsterEnd();
   UnityTick.timer.ClearTimer(tick);
   Mvc.Close(DamageTipsView.Name,false);
   Mvc.Send(NC.FunctionGuide_CheckView, null);
  }

  public string SetUnitByNum(int num)
  {
   // Values below 100000 are shown as they are. Integer division then trims the rest. Example:
   // 1234567 / 10000 gives 123 with the ten-thousand suffix, and 250000000 / 100000000 gives 2
   // with the hundred-million suffix.
   if (num < 100000) //小于10万
   {
    return num.ToString();
   }

   if (num < Math.Pow(10, 8)) //小于1亿
   {
    return num / 10000 + "万";
   }

   if (num < Math.Pow(10, 12)) //小于1万亿
   {
    return num / 100000000 + "亿";
   }

   return "";
  }
}
}
