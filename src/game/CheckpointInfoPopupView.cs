/*
 * Shows details for one checkpoint. It shows the first-clear rewards at once and, for checkpoint
 * types 1 and 2, asks the server for clear records. When the record list arrives, the content
 * controller switches to page 1 and each record is rendered with the player's avatar, name and
 * power. A record's button asks the server for the saved battle, and that reply opens the battle
 * view in playback mode. Server replies reach this view only through the two commands registered
 * in OnOpen.
 */
using FairyGUI;
using com.fentavan.mvc;
using game.common;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui;
using game.ui.CheckpointInfoPopup;
using game.ui.Common;
using System.Collections.Generic;

namespace game
{
    public class CheckpointInfoPopupView : FairyBaseView<UI_CheckpointInfoPopupView, object, object>
    {
        public static readonly string Name = typeof(CheckpointInfoPopupView).FullName;

        public class Arg
        {
            public bool               isGot;
            public LevelsFFHBean checkpoint;
        }

        /// <summary>
        /// Set on each open from the param; the reward renderer reads its checkpoint's firstAwards.
        /// </summary>
        private Arg arg;
        /// <summary>
        /// Filled only by the guide-list reply; the info renderer indexes it, so the content list
        /// gets no items before that reply.
        /// </summary>
        private List<JourneyGuideStruct> list;
        public CheckpointInfoPopupView()
        {
            resPath  = "ui/CheckpointInfoPopup";
            layer    = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            CheckpointInfoPopupBinder.BindAll();
            InitContainer(UI_CheckpointInfoPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_content.itemRenderer = InfoItemRenderer;
            container.m_rewardList.itemRenderer = ItemRenderer;
        }

        private void InfoItemRenderer(int index, GObject item)
        {
            var itemData = list[index];
            var infoItem = FairyILRObject.Cast<UI_CheckpointInfoItem>(item);
            // Type 1 is the earliest clear on this server, shown with its time; type 2 is
            // lowest-power clear; type 3 is fewest-rounds clear, shown as a round count.
            if (itemData.type == 1)
            {
                infoItem.m_title.text = "本服最早通关";
                infoItem.m_content.text = TimeUtils.GetTime(itemData.time).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (itemData.type == 2)
            {
                infoItem.m_title.text = "最低战力通关";
            }
            else if (itemData.type == 3)
            {
                infoItem.m_title.text = "最少回合通关";
                infoItem.m_content.text = $"{ itemData.bout }回合";
                infoItem.visible = true;
            }
            
            // The record struct rides on the button so the click handler can read its backUpId;
            // Set replaces any earlier handler when a row is reused.
            infoItem.m_recordBtn.data=itemData;
            infoItem.m_recordBtn.onClick.Set(OnClickRecordBtn);
            infoItem.m_avatar.url = UICommonUtils.GetHeroUrl84X84(itemData.avatarId);
            infoItem.m_playerName.text = itemData.name;
            infoItem.m_playerFightingPower.text = itemData.warPower.ToString();
        }
        private void OnClickRecordBtn(EventContext context)
        {
            SocketRequests.ShowJourneyBattle(((JourneyGuideStruct)((GObject)context.sender).data).backUpId);
        }

        private void ItemRenderer(int index, GObject item)
        {
            var cfg  = arg.checkpoint.firstAwards[index];
            var view = FairyILRObject.Cast<UI_AwardItem>(item);
            var itemTab = TableManager.GetItemData(cfg.id);
            
            // Rewards whose item id has no table entry are hidden rather than drawn empty.
            if (null == itemTab)
            {
                view.visible = false;
                return;
            }
            
            view.visible = true;
            
            UICommonUtils.SetAwardItem(view, cfg.id, cfg.count);
            //原配置有翅膀，所以判断一下 翅膀 的 pos
            if (itemTab.type == 3 && TableManager.GetEquipData(itemTab.id).pos == 7)
            {
                Mvc.Open(MessagePopupView.Name, "配置错误,配置了翅膀");
            }
        }

        public override void OnOpen(object param)
        {
            arg = (Arg)param;

            container.m_isGot.visible       = arg.isGot;
            container.m_rewardList.numItems = arg.checkpoint.firstAwards.Count;
            // Page 0 stays up until the guide-list reply switches to page 1.
            container.m_haveContent.selectedIndex = 0;
            
            OnClick(container.m_closeBtn.onClick, Close);
            
            onCmd(CmdConst.S_JourneyGuideList, JourneyGuideList);
            onCmd(CmdConst.S_ShowJourneyBattle, ShowJourneyBattle);
            // Only checkpoint types 1 and 2 request clear records; other types keep page 0.
            if (arg.checkpoint.type==2||arg.checkpoint.type==1)
            {
                SocketRequests.JourneyGuideList(arg.checkpoint.chapterId,arg.checkpoint.id);
            }
        }

        private void ShowJourneyBattle(object data)
        {
            var response=ResponseUtils.GetFightResponse(((ShowJourneyBattleResponse)data).result);
            // The reply's fight result supplies both the battle data and the title, and isPlayBack
            // marks it as a replay.
            Mvc.Open(JourneyBattleView.Name, new JourneyBattleView.Arg { battleData=response,title= response.fightResult.name,isPlayBack = true});
        }

        private void JourneyGuideList(object data)
        {
            var response=(JourneyGuideListResponse) data;
            container.m_haveContent.selectedIndex = 1;
            list = response.list;
            container.m_content.numItems = list.Count;
        }

        private void Close(EventContext context)
        {
            Close();
        }
    }
}
