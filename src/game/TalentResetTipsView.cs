/*
 * Confirmation popup for a hero talent action with two modes: type 0 and any other type. OnOpen
 * copies type and uid from the Arg, then InitTipsView picks the matching number from the sundry
 * table, switches the UI controller page to type and fills the "value" placeholder. The confirm
 * button sends HeroTalentAction with action 3 for type 0 or 2 otherwise, passing -1 as the talent
 * id, then closes. The two other buttons only close.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using com.fentavan.net.socket;
using game.protocol;
using game.tab;
using game.ui.TalentTree;

namespace game
{
    public class TalentResetTipsView : fairy.FairyBaseView<UI_TalentResetTipsView, object, object>
    {
        public static readonly string Name = typeof(TalentResetTipsView).FullName;

        public class Arg
        {
            public int type;//类型
            public string uid;
            public int talentId;
        }

        /// <summary>
        /// 0 selects the single mode; any other value selects the all mode in both the text and the
        /// request.
        /// </summary>
        private int type = 0;

        private string uid;

        public Arg arg;

        public TalentResetTipsView()
        {
            resPath = "ui/TalentTree";
            lv = MvcConst.View_Lv_3;
            this.layer = MvcConst.Top_Layer;
        }



        public override void Init()
        {
            TalentTreeBinder.BindAll();
            InitContainer(UI_TalentResetTipsView.CreateInstance());
            showBgMask(0.8f);

            InitBtns();
        }

        public override void OnOpen(object param)
        {
            arg = (Arg)param;

            type = arg.type;

            uid = arg.uid;

            InitTipsView();
        }

        //初始化显示界面
        private void InitTipsView()
        {
            string content = "";
            ASundryBean aSundryBean = TableManagerExt.GetASundryBean();
            // Type 0 takes talent_singel from the sundry table and every other type takes
            // talent_all.
            content = type == 0 ? aSundryBean.talent_singel.ToString() : aSundryBean.talent_all.ToString();

            // The controller page index is the type itself, so the layout and the text switch
            // together.
            container.m_type.selectedIndex = type;

            container.m_content.SetVar("value", content).FlushVars();

        }

        private void InitBtns()
        {
            OnClick(container.m_btn0.onClick, CloseView);
            OnClick(container.m_closeBtn.onClick, CloseView);

            // Only btn1 sends a request; btn0 and the close button are handled identically.
            OnClick(container.m_btn1.onClick, SendMsg);

        }

        private void SendMsg(EventContext context)
        {
            if (type == 0)
            {
                // Action code 3 goes with type 0 and code 2 with all other types; -1 stands in the
                // talent id slot for both.
                SocketRequests.HeroTalentAction(3, uid, -1);
            }
            else
            {
                SocketRequests.HeroTalentAction(2, uid, -1);
            }

            // Closes without waiting for the server reply.
            Close();
        }



        private void CloseView(EventContext context)
        {
            Close();
        }


    }
}
