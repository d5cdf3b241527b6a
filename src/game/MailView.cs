/*
 * Shows the player's mail list alongside a list of backstage notices in one window. Mail comes
 * from the MailDB sorted list, and each refresh re-reads it and resets the virtual list's item
 * count and empty tip. Notices are requested on open, and the response handler reads them from
 * MainDB. Each rendered row stores its model or notice in its data so the click handler can open
 * the detail view. The delete and claim-all buttons check local state before sending a request,
 * and otherwise show a popup message.
 */
using System.Collections.Generic;
using System.Linq;
using com.fentavan;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;
using DefaultNamespace;
using game.common;
using game.constant;
using game.fairy;
using game.model;
using game.protocol;
using game.proto;
using game.tab;
using game.ui.Main;
using game.ui.Mail;
using game.ui.World;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;
using com.fentavan.net.socket;

namespace game
{
public class MailView:FairyBaseView<UI_MailView,MailDB,MailMoudle>
{
    /// <summary>
    /// Snapshot of the sorted mail list; row indexes from the virtual list index into it, so it is
    /// replaced before every numItems change.
    /// </summary>
    private List<MailModel> mailList;
    
    /// <summary>
    /// Set by getAllItem's scan, and also by rendering a rendered row that still has an unclaimed
    /// attachment.
    /// </summary>
    private bool mailGetState;
    
    /// <summary>
    /// Becomes true once any rendered row shows the opened background; it gates the delete request.
    /// </summary>
    private bool mailReadState;
    
    private string deleteMailId;
    
    private string drawMailId;
    
    public static readonly string Name = typeof(MailView).FullName;
    
    private List<BroadCastStruct> noticeList;
    
    public MailView()
    {
        this.mailList = DB.MailDB.GetMaiList(SortConst.MailSort1);
        this.deleteMailId = "-1";
        this.drawMailId = "-1";
        this.noticeList = new List<BroadCastStruct>();
        resPath = "ui/Mail";
        lv = MvcConst.View_Lv_1;
    }
    
    public override void Init()
    {
        MailBinder.BindAll();
        InitContainer(UI_MailView.CreateInstance());
        this.BtnOnClick();
        onCmd(CmdConst.S_PopoutBroadCastList, this.S_PopoutBroadCastList);
        // If the server mail list has already been fetched the list is filled now; otherwise a
        // fetch is requested and the list is updated by a later handler.
        if (selfDB.isGetServer)
        {
            this.InitMailList();
        }
        else
        {
            module.GetServerMails();
        }
        onCmd(CmdConst.S_DrawMail, this.S_DrawMail);
        this.OnMvc(NC.Mail_GetMail, this.Mail_GetMail);
        this.container.m_noticeList.itemRenderer = this.NoticeRander;
    }
    
    private void S_PopoutBroadCastList(object data)
    {
        this.noticeList = DB.MainDB.noticeList;
        // The notices come from MainDB rather than the response data; the empty tip shows only
        // when there are none.
        this.container.m_noticeTips.visible = (this.noticeList.Count == 0);
        this.container.m_noticeList.numItems = this.noticeList.Count;
    }
    
    private void NoticeRander(int index, GObject item)
    {
        BroadCastStruct struct1 = this.noticeList[index];
        UI_MailItem item1 = item.Cast<UI_MailItem>();
        item1.m_isNotice.selectedIndex = 1;
        item1.m_maillImg.url = "ui://Mail/notice";
        // The title is the second params entry; entries 4 and 5 are parsed as long start and end
        // times, so a notice needs at least six params and those two must be numeric or long.Parse
        // throws.
        string str1 = ColorQualityUtils.SetTextByNum(10, struct1.paramsStr[1]);
        item1.m_maillTitle.text = str1;
        long num1 = long.Parse(struct1.paramsStr[4]);
        long num2 = long.Parse(struct1.paramsStr[5]);
        item1.m_expirationDay.text = TimeUtils.GetEndTimeStr(num2);
        item1.m_otherDays.text = TimeUtils.GetStartTimeStr(num1);
        item1.data = struct1;
        // Set replaces the click handler rather than adding one, since list items are reused
        // across renders.
        item1.onClick.Set(OpenNotice);
    }
    
    private void OpenNotice(EventContext context)
    {
        BroadCastStruct struct1 = (BroadCastStruct)context.sender.data;
        Mvc.Open(BackstageNoticeView.Name, struct1);
    }
    
    public void InitMailList(object data = null)
    {
        this.mailList = selfDB.GetMaiList(SortConst.MailSort1);
        this.container.m_maillList.itemRenderer = this.itemRender;
        this.container.m_maillList.SetVirtual();
        this.container.m_maillList.numItems = this.mailList.Count;
        this.container.m_mailTips.visible = (this.mailList.Count == 0);
    }

    private void BtnOnClick()
    {
        this.container.m_deleteBtn.onClick.Add(this.deleteMail);
        this.container.m_getAllBtn.onClick.Add(this.getAllItem);
        this.container.m_closeBtn.onClick.Add(this.CloseView);
    }
    
    private void CloseView(EventContext context)
    {
        this.Close();
        // Closing the mail window always returns to the world view.
        Mvc.Open(WorldView.Name, null);
    }
    
    private void deleteMail()
    {
        DotManager.PlayerDot(DotConst.mail_delete_readBtn);
        // Depends on mailReadState, which only rendering sets, so a row must have been displayed
        // for the request to go out.
        if (this.mailReadState)
        {
            SocketRequests.DeleteMail("-1");
        }
        else
        {
            Mvc.Open(MessagePopupView.Name, "当前没有可删除的邮件。");
        }
    }
    
    public override void OnOpen(object param)
    {
        SocketRequests.PopoutBroadCastList();
    }
    
    private void Mail_GetMail(object data)
    {
        // A null payload leaves the list untouched.
        if(data != null)
        {
            this.mailList = selfDB.GetMaiList(SortConst.MailSort1);
            this.container.m_maillList.numItems = this.mailList.Count;
            this.container.m_mailTips.visible = (this.mailList.Count == 0);
        }
    }
    
    private void S_DrawMail(object data)
    {
        this.mailList = selfDB.GetMaiList(SortConst.MailSort1);
        this.container.m_maillList.numItems = this.mailList.Count;
        this.container.m_mailTips.visible = (this.mailList.Count == 0);
        // Claiming changes which mails are undrawn, so the mail red point is recomputed after the
        // list refresh.
        DB.MailDB.InitMailRedPoint();
    }
    
    public void RefreshMailList(object data = null)
    {
        this.mailList = selfDB.GetMaiList(SortConst.MailSort1);
        this.container.m_maillList.numItems = this.mailList.Count;
        this.container.m_mailTips.visible = (this.mailList.Count == 0);
    }
    
    private void getAllItem()
    {
        DotManager.PlayerDot(DotConst.mail_onekeygetBtn);
        this.mailGetState = false;
        // The keys are copied first, and the scan covers every mail in the dictionary, not only
        // the rendered rows; it stops at the first mail with receiveType 2 and isDraw 0.
        List<string> list = selfDB.mailModelDic.Keys.ToList<string>();
        for (int i = 0; i < list.Count; i++)
        {
            if (this.selfDB.mailModelDic[list[i]].mailboxStruct.receiveType == 2 && this.selfDB.mailModelDic[list[i]].mailboxStruct.isDraw == 0)
            {
                this.mailGetState = true;
                break;
            }
        }
        if (!this.mailGetState)
        {
            Mvc.Open(MessagePopupView.Name, "当前没有可领取的邮件。");
        }
        else
        {
            SocketRequests.DrawMail("-1");
        }
    }
    
    public void itemRender(int index, GObject item)
    {
        UI_MailItem item1 = item.Cast<UI_MailItem>();
        MailModel model = this.mailList[index];
        item1.m_isNotice.selectedIndex = 0;
        MailboxStruct mailboxStruct = model.mailboxStruct;
        item1.m_maillTitle.text = mailboxStruct.title;
        // A deleteTime of 0 hides the expiry label; any other value shows the remaining time.
        if (model.mailboxStruct.deleteTime == 0L)
        {
            item1.m_expirationDay.visible = false;
        }
        else
        {
            item1.m_expirationDay.visible = true;
            item1.m_expirationDay.text = model.RefreshLastTime() + "后过期";
        }
        item1.m_otherDays.text = model.RefreshSendTime();
        // Type 1 mails count as opened once read, and type 2 mails once their attachment is drawn;
        // unopened rows get the closed icon, no background and a red point.
        if (mailboxStruct.receiveType == 1)
        {
            if (model.mailboxStruct.isRead == 0)
            {
                item1.m_maillBg.visible = false;
                item1.m_maillImg.url = "ui://Mail/mail-lose";
            }
            else
            {
                item1.m_maillBg.visible = true;
                item1.m_maillImg.url = "ui://Mail/mail-open";
            }
        }
        else if (mailboxStruct.receiveType == 2)
        {
            if (mailboxStruct.isDraw == 0)
            {
                item1.m_maillBg.visible = false;
                item1.m_maillImg.url = "ui://Mail/mail-lose";
                this.mailGetState = true;
            }
            else
            {
                item1.m_maillBg.visible = true;
                item1.m_maillImg.url = "ui://Mail/mail-open";
            }
        }
        // The red point is the inverse of the background, so it tracks the same opened state.
        if (item1.m_maillBg.visible)
        {
            this.mailReadState = true;
            item1.m_redPointImg.visible = false;
        }
        else
        {
            item1.m_redPointImg.visible = true;
        }
        item1.m_mailBox.data = model;
        item1.m_mailBox.onClick.Set(this.mailShow);
    }
    
    private void mailShow(EventContext context)
    {
        MailModel data = (MailModel)context.sender.data;
        Mvc.Open(MailItemShow.Name, data);
    }
}
}
