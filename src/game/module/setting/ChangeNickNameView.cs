/*
 * Shows a popup for changing the player's nickname. On open it reads the cost from ASundry row 1
 * and picks which item icon to show beside it. Confirm takes the input text and rejects it if it
 * is empty or if GetMaskWord returns anything; otherwise it sends a NicknameSetting request. The
 * S_NicknameSetting reply writes the stored nickName into the player info, sends Name_Change_Close
 * and closes the popup, so nickName must hold the value from the last confirm until that reply
 * arrives.
 */
using System.Collections.Generic;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;

using Script;
using Script.game.constant;
using game.fairy;
using game.ui.Tips;
using game.tab;
using game.constant;
using game.protocol;
namespace game.module.setting
{
    public class ChangeNickNameView : FairyBaseView<UI_ChangeNickNameView, object, object>
    {
        public ChangeNickNameView()
        {
            this.resPath = "ui/Tips";
            this.layer = MvcConst.Tip_Layer;
            this.lv = MvcConst.View_Lv_3;
        }

        public static readonly string Name = typeof(ChangeNickNameView).FullName;
        private string nickName;
        private ASundryBean config;
        private ItemBean couponConfig;
        private Dictionary<char, IList<string>> keyDict;
        private ItemBean goldConfig;

        public override void Init()
        {
            TipsBinder.BindAll();
            InitContainer(UI_ChangeNickNameView.CreateInstance());
            BtnOnClick();
            this.InitView();

            onCmd(CmdConst.S_NicknameSetting, S_NicknameSetting);
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        private void InitView()
        {
            config = TableManager.getData<ASundryBean>("ASundry", 1);
            container.m_consumeNumText.text = config.nickname_expend.ToString();

            // If the player holds at least nickname_expend of item 2, item 2's icon is shown; for
            // example, a cost of 100 with 80 held falls back to item 1's icon.
            if (DB.ItemDB.GetCountByTid(2) >= config.nickname_expend)
            {
                container.m_currencyImg.url = UICommonUtils.GetItemIconUrl(2);
            }
            else
            {
                container.m_currencyImg.url = UICommonUtils.GetItemIconUrl(1);
            }


        }

        private void S_NicknameSetting(object data)
        {
            // The reply data is not read here, so the local name changes to the name captured at
            // confirm time, and only after the server answers.
            if (DB.MainDB.playerInfoStruct.name != nickName)
            {
                DB.MainDB.playerInfoStruct.name = nickName;
            }

            Mvc.Send(NC.Name_Change_Close, true);
            Close();
        }

        private void BtnOnClick()
        {
            container.m_confirmBtn.onClick.Add(ChangeNickName);
            container.m_closeBtn.onClick.Add(Close);
        }

        private void ChangeNickName()
        {

            DotManager.PlayerDot(DotConst.Change_nicknameBtn);

            nickName = container.m_nickText.asTextInput.text;

            //输入不能为空
            if (string.IsNullOrEmpty(nickName))
            {
                Mvc.Open(MessagePopupView.Name, "昵称不能为空");
                return;
            }
            // A non-empty result blocks the request, and GetMaskWord is called a second time to
            // get the popup text.
            if (UICommonUtils.GetMaskWord(nickName) != "")
            {
                Mvc.Open(MessagePopupView.Name, UICommonUtils.GetMaskWord(nickName));
                return;
            }
            else
            {
                SocketRequests.NicknameSetting(nickName);
            }
        }
    }
}
