/*
 * Shows the arena battle record list. OnOpen requests the list and registers handlers for the list
 * and replay responses. InitList sorts the records with SortConst.AreanRecordSort and shows them
 * in a virtual list. Each row's record button sends a replay request with the record's id, and the
 * reply is wrapped in a FightResultResponse and played back as a replay.
 */
using System;
using System.Collections.Generic;
using com.fentavan.mvc;
using game.fairy;
using FairyGUI;
using game.tab;
using game.ui.ArenaRecord;
using game.proto;
using game.protocol;
using game.constant;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;

namespace game
{
    public class ArenaRecordView : FairyBaseView<UI_ArenaRecordView, object, object>
    {
        public static readonly string Name = typeof(ArenaRecordView).FullName;
        
        private List<RecordListStruct> _recordListStructs;  //战报数据

        public ArenaRecordView()
        {
            resPath = "ui/ArenaRecord";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            ArenaRecordBinder.BindAll();
            InitContainer(UI_ArenaRecordView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            
            OnClick(container.m_closeBtn.onClick, CloseView);
        }

        public override void OnOpen(object param)
        {
            SocketRequests.BattleRecordList();
            //监听协议
            onCmd(CmdConst.S_BattleRecordList, InitList);
            //监听协议
            onCmd(CmdConst.S_ShowResult, ShowBattleRecord);
        }

        private void InitList(object data)
        {
            BattleRecordListResponse battleRecordResponse = data as BattleRecordListResponse;
            _recordListStructs = battleRecordResponse.list;
            // Sorted in place, so row indices in ResultRender follow the sorted order.
            _recordListStructs.Sort(SortConst.AreanRecordSort);
            container.m_resultList.itemRenderer = ResultRender;
            // A virtual list reuses cells while scrolling, so ResultRender sets every field on
            // each call instead of relying on earlier values.
            container.m_resultList.SetVirtual();
            container.m_resultList.numItems = _recordListStructs.Count;
        }

        private void ResultRender(int index, GObject item)
        {
            RecordListStruct resultStruct = _recordListStructs[index];
            var com = FairyILRObject.Cast<UI_RecordItem>(item);
            
            var time = new System.TimeSpan(resultStruct.createTime);
            // createTime is treated as milliseconds since 1970-01-01 on a local-time epoch. One
            // tick is 100 ns, so ×10000 turns milliseconds into ticks; for example, 86400000 lands
            // one day after the epoch.
            var dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            var dt = dtStart.AddTicks(resultStruct.createTime*10000);

            // Every field except the year is padded to two digits. For example, month 3 becomes
            // "03".
            com.m_timeText.SetVar("year", dt.Year.ToString()).SetVar("month", dt.Month.ToString().PadLeft(2, '0'))
                .SetVar("day", dt.Day.ToString().PadLeft(2, '0')).SetVar("hour", dt.Hour.ToString().PadLeft(2, '0'))
                .SetVar("minute", dt.Minute.ToString().PadLeft(2, '0')).SetVar("second", dt.Second.ToString().PadLeft(2, '0')).FlushVars();
            com.m_playerName.text = resultStruct.enemyName;
            com.m_integrationText.SetVar("value",resultStruct.point.ToString()).FlushVars();

            string stateProp;

            // A negative point gets the down icon and any other value the up icon. The icon is
            // hidden when point is 0.
            if (resultStruct.point < 0)
            {
                //积分减少
                stateProp = UICommonUtils.GetCommonUrl("buff-down");
            }
            else
            {
                //积分增加
                stateProp = UICommonUtils.GetCommonUrl("buff-up");
            }

            com.m_integrationState.url = stateProp;
            com.m_integrationState.visible = resultStruct.point != 0;
            // Controller index 0 means a win (isWin equals FightConst.Win) and 1 anything else.
            // Type 0 maps to 0 and any other type to 1.
            com.m_result.selectedIndex = resultStruct.isWin == FightConst.Win ? 0 : 1;
            com.m_resultType.selectedIndex = resultStruct.type == 0 ? 0 : 1;
            // ShowRecord reads this struct back from the button's data.
            com.m_recordBtn.data = resultStruct;
            
            //头像
            UICommonUtils.SetNewHeroHeadImg(com.m_playerIcon,Convert.ToInt32(resultStruct.enemyAvatar));
            
            OnClick(com.m_recordBtn.onClick, ShowRecord);
        }

        //竞技场战报
        private void ShowRecord(EventContext context)
        {
            // Sends the record id. The reply arrives through the S_ShowResult handler,
            // ShowBattleRecord.
            var recordStruct = (RecordListStruct) ((GObject) context.sender).data;
            SocketRequests.ShowResult(recordStruct.id);
        }

        //显示战斗回放
        private void ShowBattleRecord(object data)
        {
            // Wraps the returned result in a FightResultResponse and sets the replay flag before
            // Play. The title comes from the result's name, and no result callback is given.
            ShowResultResponse resultResponse = data as ShowResultResponse;

            FightResultResponse fightResult = new FightResultResponse();
            fightResult.fightResult = resultResponse.result;   
            
            //播放录像逻辑
            FightSceneArg.instance.isReplay = true;
            FightResultHandler.Play(new FightResultHandler.Arg()
            {
                battleData = fightResult,
                title = fightResult.fightResult.name,
                battleResultCallback = null,
                isPlayBack = true
            });
        }

        private void CloseView(EventContext context)
        {
            Close();
        }
    }
}
