/*
 * Runs the new-player naming step. On open it loads candidate names from the Ainame table and
 * fills the name field with a random one, and the random button draws again. Confirm rejects an
 * empty or flagged name; otherwise it remembers the name in sendName and sends a nickname request.
 * The S_NicknameSetting reply then stores sendName as the player's name, hides the group, sets the
 * step controller to 0 and broadcasts OnCreateRole.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui.Register;
using Script.core.u3d.tick;

#endregion

namespace game.module.register {
    public class CreateRoleView : FairyBaseView<UI_CreateRoleView, object, object> {
        public static readonly string Name = typeof(CreateRoleView).FullName;
        /// <summary>
        /// Filled from the Ainame rows in OnOpen and indexed at random by UpdataNameText.
        /// </summary>
        private List<string> nameList = new List<string>();
        private NewGuideStoryBean guideStoryCfg;
        private List<char> strList = new List<char>();
        private List<string> tipsStrList = new List<string>();
        private int textIndex;
        private int tick = -1;
        /// <summary>
        /// Set just before the request goes out, because the reply handler takes the name from here
        /// and not from the reply data.
        /// </summary>
        private string sendName;
        private Random rd = new Random();

        public CreateRoleView() {
            resPath = "ui/Register";
            layer = MvcConst.Windows_Layer;           
        }


        public override void Init() {
            RegisterBinder.BindAll();
            InitContainer(UI_CreateRoleView.CreateInstance());
            onCmd(CmdConst.S_NicknameSetting, S_NicknameSetting);
        }

        private void S_NicknameSetting(object data) {
            DB.MainDB.playerInfoStruct.name = sendName;
            Mvc.Send(NC.ChangeName_NewPlayer, null);
            container.m_comGroup.visible = false;
            container.m_step.selectedIndex = 0;
            MessageManager.Broadcast(GameEvent.OnCreateRole);
        }

        public override void OnOpen(object param) {
            Dictionary<int, AinameBean> table = TableManager.GetTable<AinameBean>("Ainame");
            container.m_step.selectedIndex = 1;

            List<int> keys = table.Keys.ToList();
            // Keys are copied into a list so rows can be read by index, and every row's name is
            // appended in the order the dictionary enumerates its keys.
            for (int i = 0; i < keys.Count; i++) {
                nameList.Add(table[keys[i]].name);
            }

            UpdataNameText();
            OnClick(container.m_randomNameBtn.onClick, OnClickRandomNameBtn);
            OnClick(container.m_confirmBtn.onClick, OnClickConfirmBtn);
        }


        private void OnClickPassBtn(EventContext context) {
            UnityTick.timer.ClearTimer(tick);
            container.m_step.selectedIndex = 1;
        }

        private void OnClickConfirmBtn(EventContext context) {
            string playerName = container.m_playerName.text;
            if (string.IsNullOrEmpty(playerName)) {
                Mvc.Open(MessagePopupView.Name, "玩家昵称不能为空");
                return;
            }

            // GetMaskWord yields an empty string for an accepted name and a message otherwise;
            // that message is shown in the popup as is.
            if (UICommonUtils.GetMaskWord(playerName) != "") {
                Mvc.Open(MessagePopupView.Name, UICommonUtils.GetMaskWord(playerName));
                return;
            }

            sendName = playerName;
            SocketRequests.NicknameSetting(playerName);
        }

        private void OnClickRandomNameBtn(EventContext context) {
            UpdataNameText();
        }

        private void UpdataNameText() {
            // The upper bound of Next is exclusive, so with 40 names id falls in 0..39.
            int id = rd.Next(0, nameList.Count);
            // Only this exact sensitive-word message makes the method recurse for a fresh draw;
            // any other result, even another non-empty message, goes into the field.
            if (UICommonUtils.GetMaskWord(nameList[id]) == "输入有敏感字，请重新输入。") {
                UpdataNameText();
            } else {
                container.m_playerName.text = nameList[id];
            }
        }

        public override void OnClose() {
            base.OnClose();
            GameLog.CaoInfo1("i是Open   " + isOpen);
        }
    }
}
