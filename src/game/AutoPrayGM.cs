/*
 * Draws pray rewards in a loop until the draw limit or the currency runs out: ten at a time for
 * the parameter "ten", or one at a time for "one". Execute checks the remaining draws and the
 * cost, registers the DrawPray handler and sends the first request. Each response shows its
 * rewards, updates local counters and, after the same checks, sends the next request at the size
 * it just received. Close shows the reason for stopping and removes the handler.
 */
using com.fentavan.mvc;
using game.constant;
using game.proto;
using game.protocol;
using game.tab;
using System.Collections.Generic;
using com.fentavan.net.socket;

namespace game
{
    /// <summary>
    /// 十连抽
    /// </summary>
    public class AutoPrayGM : BaseCMCmd, IGMCmd
    {
        public static string Name = "autoPray";
        /// <summary>
        /// One reward list is reused for every response; DrawPray clears and refills it before
        /// handing it to the reward view.
        /// </summary>
        private List<CongratulationStruct> awards;
        private PrayBean prayCfg;
        /// <summary>
        /// goldNum, coinNum and itemNum are re-read from the bag before every check rather than
        /// tracked between draws.
        /// </summary>
        private int goldNum;
        private int coinNum;
        private int itemNum;
        private int count;

        public AutoPrayGM()
        {
            awards = new List<CongratulationStruct>();
            prayCfg = TableManager.GetPrayData(1);
            name = Name;
        }

        public void Execute(string[] cmdParams)
        {
            string temp = cmdParams[0];
            if (temp == "ten")
            {
                goldNum = DB.BagDB.GetAmountByTID(prayCfg.ten_draw_gold[1].id);
                coinNum = DB.BagDB.GetAmountByTID(prayCfg.ten_draw_gold[0].id);
                itemNum = DB.BagDB.GetAmountByTID(prayCfg.ten_draw_item[0].id);
                // Remaining ten-draws: the configured limit ten_astrict minus the draws already
                // counted in prayTenCount.
                count = prayCfg.ten_astrict - DB.MainDB.prayTenCount;
                //首先进行次数判断
                if (count <= 0)
                {
                    Mvc.Open(MessagePopupView.Name, "十连抽次数不足。");
                    return;
                }

                //其次钱数
                if (itemNum < prayCfg.ten_draw_item[0].count && coinNum + goldNum < prayCfg.ten_draw_gold[0].count)
                {
                    Mvc.Open(MessagePopupView.Name, "货币不足。");
                    return;
                }

                ListenerCmd();
                SocketRequests.DrawPray(10);
            }
            else if (temp == "one")
            {
                goldNum = DB.BagDB.GetAmountByTID(prayCfg.one_draw_gold[1].id);
                coinNum = DB.BagDB.GetAmountByTID(prayCfg.one_draw_gold[0].id);
                itemNum = DB.BagDB.GetAmountByTID(prayCfg.one_draw_item[0].id);
                count = prayCfg.one_astrict - DB.MainDB.prayOneCount;
                if (count <= 0)
                {
                    Mvc.Open(MessagePopupView.Name, "单抽次数不足。");
                    return;
                }

                if (itemNum < prayCfg.one_draw_item[0].count &&
                    coinNum + goldNum < prayCfg.one_draw_gold[0].count)
                {
                    Mvc.Open(MessagePopupView.Name, "货币不足。");
                    return;
                }
                ListenerCmd();
                SocketRequests.DrawPray(1);
            }
        }

        private void ListenerCmd()
        {
            Session.GetInstance().netWebScoket.isGMCmd = true;
            Session.GetInstance().netWebScoket.AddCmdListener(CmdConst.S_DrawPray, DrawPray);
            Session.GetInstance().netWebScoket.setFastCmd(CmdConst.S_DrawPray);
        }

        private void DrawPray(object data)
        {
            DrawPrayResponse response = (DrawPrayResponse)data;
            awards.Clear();
            for (int i = 0; i < response.items.Count; i++)
            {
                CongratulationStruct struct1 = new CongratulationStruct();
                struct1.itemAmount = response.items[i].itemAmount;
                struct1.itemId = response.items[i].itemId;
                struct1.bagId = response.items[i].bagId;
                awards.Add(struct1);
            }
            CongratulationGetIconDoubleView view =
                (CongratulationGetIconDoubleView)Context.viewHanlder.GetView(CongratulationGetIconDoubleView.Name);
            // If the reward view is already open, the new list is sent to it by notification
            // instead of opening a second view.
            if (view != null && view.isOpen)
            {
                Mvc.Send(NC.DrawPray, awards);
            }
            else
            {
                Mvc.Open(CongratulationGetIconDoubleView.Name, awards);
            }

            // The mode comes from the reply size: 10 items continue ten-draws, 1 item continues
            // single draws, and any other count sends no further request.
            if (awards.Count == 10) //十连抽
            {
                DB.MainDB.prayIntegral = response.prayValue;
                // The counter is raised locally so that the limit check below counts this draw.
                // With a limit of 5, raising prayTenCount from 4 to 5 gives count 0 and closes.
                DB.MainDB.prayTenCount++;
                goldNum = DB.BagDB.GetAmountByTID(prayCfg.ten_draw_gold[1].id);
                coinNum = DB.BagDB.GetAmountByTID(prayCfg.ten_draw_gold[0].id);
                itemNum = DB.BagDB.GetAmountByTID(prayCfg.ten_draw_item[0].id);
                count = prayCfg.ten_astrict - DB.MainDB.prayTenCount;
                //首先进行次数判断
                if (count <= 0)
                {
                    Close("十连抽次数不足");
                    return;
                }

                //其次钱数
                if (itemNum < prayCfg.ten_draw_item[0].count && coinNum + goldNum < prayCfg.ten_draw_gold[0].count)
                {
                    Close("货币不足");
                    return;
                }

                SocketRequests.DrawPray(10);
            }
            else if (awards.Count == 1) //单抽
            {
                DB.MainDB.prayIntegral = response.prayValue;
                // Single draws follow the same rule: prayOneCount is raised before count is
                // recomputed against one_astrict.
                DB.MainDB.prayOneCount++;
                goldNum = DB.BagDB.GetAmountByTID(prayCfg.one_draw_gold[1].id);
                coinNum = DB.BagDB.GetAmountByTID(prayCfg.one_draw_gold[0].id);
                itemNum = DB.BagDB.GetAmountByTID(prayCfg.one_draw_item[0].id);
                count = prayCfg.one_astrict - DB.MainDB.prayOneCount;
                if (count <= 0)
                {
                    Close("单抽次数不足");
                    return;
                }

                if (itemNum < prayCfg.one_draw_item[0].count &&
                    coinNum + goldNum < prayCfg.one_draw_gold[0].count)
                {
                    Close("货币不足");
                    return;
                }

                SocketRequests.DrawPray(1);
            }
        }

        private void Close(string tip)
        {
            Mvc.Open(MessagePopupView.Name, tip);
            // Removing the handler ends the loop, because each further request is sent only from
            // DrawPray.
            Session.GetInstance().netWebScoket.RemoveCmdListener(CmdConst.S_DrawPray, DrawPray);
            Session.GetInstance().netWebScoket.isGMCmd = false;
        }
    }
}
