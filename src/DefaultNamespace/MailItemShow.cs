/*
 * Shows one mail in a popup: its title, body, sender, expiry and attached rewards, with a button
 * that either claims the attachments or closes the view. OnOpen renders at once if the mail body
 * is already cached on the MailModel; otherwise it requests the body, and S_MyMail stores the
 * reply and renders it. Claiming sends a request, and S_DrawMail updates the cached claim flags.
 * After either reply the view re-renders through UpdataMail, notifies the mail list through
 * Mail_GetMail and recomputes the mail red points.
 */
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.fairy;
using game.model;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Common;
using game.ui.Mail;

namespace DefaultNamespace
{
    public class MailItemShow : FairyBaseView<UI_MailShow, game.MailDB, game.MailMoudle>
    {
        public static readonly string Name = typeof(MailItemShow).FullName;

        /// <summary>
        /// Reward entries of the mail on screen; itemRender indexes into this list, so it must be
        /// set before numItems is assigned.
        /// </summary>
        private List<MailEquipStruct> mailawardList;
        private MyMailStruct currentMail;
        private ItemBean itemConfig;
        private MailModel _mailModel;
        private string mailId;
        private int time;
        
        public MailItemShow()
        {
            resPath = "ui/Mail";
            lv = MvcConst.View_Lv_2; //窗口类型为2
            layer = MvcConst.Windows_Layer;
        }

        /// <summary>
        /// Both server replies are registered here, once per view instance, so they reach this view
        /// whichever way it was opened.
        /// </summary>
        public override void Init()
        {
            
            InitContainer(UI_MailShow.CreateInstance());
            onCmd(CmdConst.S_DrawMail, S_DrawMail);
            BtnOnClick();
            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_awardList.itemRenderer = itemRender;
            onCmd(CmdConst.S_MyMail, S_MyMail);

        }
        

        public override void OnOpen(object param)
        {
            // The parameter must be a MailModel; its mailbox id identifies the mail in every later
            // request and lookup.
            _mailModel = (MailModel) param;
            if (_mailModel.contextMailStruct!=null)
            {
                UpdataMail();
            }
            else
            {
                SocketRequests.MyMail(_mailModel.mailboxStruct.id);
            }


        }

        /// <summary>
        /// Handles the reply carrying a mail's full contents.
        /// </summary>
        private void S_MyMail(object data)
        {
            MyMailResponse response = (MyMailResponse) data;
            // Every cached entry with the replied id is marked read, so the list shows it as
            // opened.
            foreach (var mailModel in selfDB.mailModelDic.Values.ToArray())
            {
                if (mailModel.mailboxStruct.id==response.myMail.id)
                {
                    mailModel.mailboxStruct.isRead = 1;
                }
            }
            Mvc.Send(game.NC.Mail_GetMail, true);
            // The body is cached on the model, so reopening this mail takes the direct path in
            // OnOpen with no request.
            selfDB.mailModelDic[response.myMail.id].contextMailStruct = response.myMail;
            _mailModel = selfDB.ReturnMail(response.myMail.id);
            UpdataMail();
            game.DB.MailDB.InitMailRedPoint();

        }
        private void BtnOnClick()
        {
            container.m_closeBtn.onClick.Add(close);
            container.m_confirmBtn.onClick.Add(Confirm);
        }

        /// <summary>
        /// The button's current label chooses the action: 确定 closes the view and 领取 sends the claim
        /// request. Any other label, such as 已领取, does nothing, and that state is also made
        /// untouchable in UpdataMail.
        /// </summary>
        private void Confirm()
        {
            if (container.m_confirmBtn.text=="确定")
            {
                Close();
                return;
            }
            if (container.m_confirmBtn.text=="领取")
            {
                SocketRequests.DrawMail(_mailModel.mailboxStruct.id);
            
            }
        }
        //领取邮件应答
        private void S_DrawMail(object data)
        {
            DrawMailResponse response = (DrawMailResponse)data;
            // Flags change only when msg is 1 and the id is not "-1"; both the body and the
            // mailbox entry are flagged, so the list and this view agree.
            if (response.msg==1&&response.id !="-1")
            {
                
                List<MailModel> maiList = selfDB.GetMaiList();
                for (int i = 0; i < maiList.Count; i++)
                {
                    var contextMailStruct = maiList[i];
                    if (contextMailStruct.mailboxStruct.id == response.id)
                    {
                        contextMailStruct.contextMailStruct.isDraw = 1;
                        contextMailStruct.mailboxStruct.isDraw = 1;
                    }
                }

            }
            // Runs whatever the result, so a failed claim still redraws the view from the cached
            // state.
            _mailModel=game.DB.MailDB.ReturnMail(_mailModel.mailboxStruct.id);
            UpdataMail();
            Mvc.Send(game.NC.Mail_GetMail,true);
            game.DB.MailDB.InitMailRedPoint();
        }
        private void close()
        {
            Close();
        }
        /// <summary>
        /// Rebuilds every widget from the cached body, so it can run again after each reply with no
        /// leftover state from the last mail.
        /// </summary>
        private void UpdataMail()
        {
            currentMail = _mailModel.contextMailStruct;
            // Reset first, because the stamp is shown again only for a mail whose attachments were
            // already claimed.
            container.m_alreadyDrawImg.visible = false;
            container.m_mailTitleText.text = currentMail.title;
            container.m_contentText.m_contentText.text = currentMail.content;
            container.m_addresserText.text = currentMail.sendName;
            // A deleteTime of 0 means no expiry, so the countdown text is hidden.
            if (currentMail.deleteTime == 0)
            {
                container.m_deleteTimeText.visible = false;
            }else
            {
                container.m_deleteTimeText.visible = true;
                container.m_deleteTimeText.text = _mailModel.RefreshLastTime() + "后过期";
            }

            mailawardList = currentMail.items;
            // Example: two items with isDraw 0 give the claim label with the button enabled; two
            // items with isDraw 1 give the stamp, the 已领取 label and a grayed, untouchable button;
            // no items give the 确定 label, which just closes.
            if (currentMail.items.Count !=0&&currentMail.isDraw==0)
            {
                container.m_confirmBtn.text = "领取";
                container.m_confirmBtn.grayed = false;
                container.m_confirmBtn.touchable = true;
            }
            else
            {
                container.m_confirmBtn.text = "确定";
                if (currentMail.items.Count != 0)
                {
                    container.m_alreadyDrawImg.visible = true;
                    container.m_confirmBtn. text = "已领取";
                    container.m_confirmBtn.grayed = true;
                    container.m_confirmBtn.touchable = false;
                }
                

            }
            
            // Setting numItems makes the list call itemRender once for each index from 0 to Count
            // - 1.
            container.m_awardList.numItems = mailawardList.Count;

        }
        
        /// <summary>
        /// Builds a local item model from the entry's item id and count, fills the reward cell from
        /// it, then sets the cell's quality frame from the entry's own quality value.
        /// </summary>
        private void itemRender(int index, GObject item)
        {
            var itemButton = FairyILRObject.Cast<UI_RewardItem>(item);
            var mailEquip = mailawardList[index];
            var newItemModel = new game.NewItemModel().SetItemLocalData(mailEquip.itemId,
                mailEquip.num,"");
            game.UICommonUtils.SetRewardItem(itemButton,newItemModel,true);
            FairyILRObject.Cast<UI_EquipIcon>(itemButton.m_equip).m_quality.url=game.UICommonUtils.GetEquipFrameUrl(mailEquip.quality);
        }
    }
}
