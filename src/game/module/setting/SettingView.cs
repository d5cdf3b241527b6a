/*
 * Drives the settings window. Init copies the player's avatar, name, id and stored sound toggles
 * from DB.MainDB into the view, subscribes to avatar and name change notices and to the CD-key and
 * setting-info replies, wires the buttons and applies the sound toggles once. Each toggle click
 * reapplies both toggles to the sound manager, reports them and refreshes the cached music and
 * soundEffects values. changeSever and changerUser send those cached values with GameSetting
 * before moving on. The close button unsubscribes the two notices before closing.
 */
#region

using System.Text;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Tips;
using Script.game.constant;
using UnityEngine;

#endregion

namespace game.module.setting {
    public class SettingView : FairyBaseView<UI_SettingView, DB, object> {
        public static readonly string Name = typeof(SettingView).FullName;

        private PlayerInfoStruct playerInfoStruct;
        
        private GameSettingStruct gameSettingStruct;

        private HeroBean heroIconId;

        private  int _serverId;

        private int music;

        private int soundEffects;
        
        private string qqKey;
        
        public SettingView() {
            resPath = "ui/Tips";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init() {
            TipsBinder.BindAll();
            InitContainer(UI_SettingView.CreateInstance());
            showBgMask(.8f);
            container.m_userHead.m_userMask.visible=false;
            container.m_userHead.m_lockIcon.visible = false;
            initView();
            OnMvc(NC.Head_Portrait_Close, Head_Portrait_Close);
            OnMvc(NC.Name_Change_Close, Name_Change_Close);
            onCmd(CmdConst.S_CDKeyExchange, S_CDKeyExchange);
            onCmd(CmdConst.S_GetSettingInfo, S_GetSettingInfo);
            BtnOnClick();
            musicSetting();
        }


        private void S_CDKeyExchange(object data) {
            CDKeyExchangeResponse response= (CDKeyExchangeResponse)data;
            // A popup with the reply's message string appears only when msg is 0; any other code
            // is ignored here.
            if (response.msg==0)
            {
                Mvc.Open(MessagePopupView.Name,response.msgStr);
            }
    
        }
        
        
        private void S_GetSettingInfo(object data) {
            var response=(GetSettingInfoResponse)data;
        }

        private void updataHeadIcon() {
            UICommonUtils.SetNewHeroHeadImg(container.m_userHead.m_heroIcon,DB.MainDB.playerInfoStruct.avatarId);
        }

        private void updataPlayerName() {
            container.m_userNameTxt.text = DB.MainDB.playerInfoStruct.name;
        }

        private void initView() {
            playerInfoStruct = DB.MainDB.playerInfoStruct;
            gameSettingStruct = DB.MainDB.gameSettingStruct;
            TableManager.GetNobilityData(playerInfoStruct.nobilityId);
            UICommonUtils.SetNewHeroHeadImg(container.m_userHead.m_heroIcon, playerInfoStruct.avatarId);
            container.m_userNameTxt.text = playerInfoStruct.name;
            container.m_userIdTxt.text = playerInfoStruct.id; 
            container.m_musicBtn.visible = true;
            Debug.Log("gameSettingStruct.music:" + gameSettingStruct.music);
            // Any non-zero stored value counts as on.
            container.m_musicBtn.selected = gameSettingStruct.music != 0;
            Debug.Log(" container.m_musicBtn.selected:" + container.m_musicBtn.selected );
            container.m_effectBtn.selected = gameSettingStruct.soundEffects != 0;
            // Caches the toggle states as 1/0 because changeSever and changerUser send these
            // cached values; musicSetting keeps them in step with the buttons.
            music = container.m_musicBtn.selected ? 1 : 0;
            soundEffects = container.m_effectBtn.selected ? 1 : 0;
        }

        /// <summary>
        /// 点击  音乐 开关
        /// </summary>
        private void musicSetting() {
            // Both players are set from both buttons on every call, so one handler serves both
            // toggles. The call at the end of Init pushes the initial state the same way.
            XSoundManager.instance.bgmPlayer.SetIsOn(container.m_musicBtn.selected);
            XSoundManager.instance.effectPlayer.SetIsOn(container.m_effectBtn.selected);
            XSoundManager.instance.SendToServer();
            music = container.m_musicBtn.selected ? 1 : 0;
            soundEffects = container.m_effectBtn.selected ? 1 : 0;
        }


        private void Head_Portrait_Close(object data) {
            // A null payload leaves the shown avatar unchanged; any other value makes the view
            // reread avatarId from DB.MainDB.
            if (data != null) {
                updataHeadIcon();
            }
        }

        private void Name_Change_Close(object data) {
            if (data != null) {
                updataPlayerName();
            }
        }

        public override void OnOpen(object param) {
            // Group text and the add-group button are reset on every open, before the setting-info
            // request goes out.
            container.m_groupText.text = "";
            container.m_addGroupBtn.visible= false;
            SocketRequests.GetSettingInfo();
            
        }
        
        

        private void BtnOnClick() {
            container.m_renameBox.onClick.Add(changerName);
            container.m_changeHeadPortraiBtn.onClick.Add(changerHeadPhoto);
            container.m_closeBtn.onClick.Add(close);
            container.m_changeUserBtn.onClick.Add(changerUser);
            container.m_changeServerBtn.onClick.Add(changeSever);
            // These handlers take no arguments and go through the listener's parameterless Add,
            // while the bug button uses the view's OnClick helper.
            container.m_musicBtn.onClick.Add(musicSetting);
            container.m_effectBtn.onClick.Add(musicSetting);
            container.m_addGroupBtn.onClick.Add(OnClickAddGroupBtn);
            container.m_redeemBtn.onClick.Add(OnClickRedeemBtn);
            OnClick(container.m_bugBtn.onClick,OnClickBugBtn);
          
        }

        private void OnClickBugBtn(EventContext context)
        {
        }
        
        /// <summary>
        /// Percent-encodes each byte of the string in the platform default encoding.
        /// Convert.ToString with base 16 adds no padding, so byte 0x0A becomes %a and 0xE4 becomes
        /// %e4.
        /// </summary>
        private string UrlEncode(string str) {
            StringBuilder builder = new StringBuilder();
            byte[] bytes = System.Text.Encoding.Default.GetBytes(str);
            for (int i = 0;i<bytes.Length;i++)
            {
                builder.Append("%"+System.Convert.ToString(bytes[i], 16));
            }
            return builder.ToString();
        }

        //点击兑换码兑换按钮
        void OnClickRedeemBtn(EventContext context)
        {
            string cdk = container.m_CDK_Text.asTextInput.text;
            // Null and empty input are refused with a popup; any other text, whitespace included,
            // is sent as typed.
            if (cdk == null || cdk == "")
            {
                Mvc.Open(MessagePopupView.Name, "兑换码不能为空");
                return;
            }
         
            // The code goes out with the session's login token and userKey, and the result comes
            // back through S_CDKeyExchange.
            SocketRequests.CDKeyExchange(cdk,Session.GetInstance().loginHttpData.token,Session.GetInstance().loginHttpData.userKey);
            
        }
        
        void OnClickAddGroupBtn(EventContext context)
        {
            HotfixAPI.QQ.JoinGroup(qqKey);
        }
        
        
        private void OpenNobilityView(EventContext context) {
            ViewControlUtils.OpenView(6, Name);
        }

        private void changeSever() {
            DotManager.PlayerDot(DotConst.DSS_DistributedSwitchServerBtn);
            // Saves the cached toggle values on the server before asking the game main to show
            // server selection.
            SocketRequests.GameSetting(music, soundEffects);
            Session.GetInstance().gameMain.ShowSelectServer();
        }

        private void changerUser() {
            DotManager.PlayerDot(DotConst.switch_accountBtn);
            // Same save as changeSever, followed by showing the login screen.
            SocketRequests.GameSetting(music, soundEffects);
     
                    Session.GetInstance().gameMain.ShowLogin(true, false);
        }
        
        

        private void close() {
            // Unsubscribes the two notices that Init registered, then closes the view.
            Mvc.Off(NC.Head_Portrait_Close, Head_Portrait_Close);
            Mvc.Off(NC.Name_Change_Close, Name_Change_Close);
            Close();
        }

        private void changerName() {
            Mvc.Open(ChangeNickNameView.Name);
        }

        private void changerHeadPhoto() {
            Mvc.Open(HeadPortraitView.Name);
        }
    }
}
