/*
 * Sends a GM command that adds a large fixed amount of one item: 1000000000 of a type 1 item
 * (currency), refused once the bag already holds that many, or 3000000 of a type 5 item. A
 * one-shot S_GameMasterCommand handler then shows a success popup and unregisters itself.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.constant;
using game.proto;
using game.protocol;
using game.tab;
using System;

namespace game
{
    /// <summary>
    /// 自动添加资产类物品
    /// </summary>
    public class AutoAddItemGM : BaseCMCmd, IGMCmd
    {
        public static string Name = "autoAddItem";

        public AutoAddItemGM()
        {
            name = Name;
        }

        public void Execute(string[] cmdParams)
        {
            // cmdParams[0] must be a numeric item id, because Convert.ToInt32 throws on
            // non-numeric text.
            int itemId = Convert.ToInt32(cmdParams[0]);
            ItemBean data = TableManager.GetItemData(itemId);
            if (data == null || (data.type != 1 && data.type != 5))
            {
                Mvc.Open(MessagePopupView.Name, "输入的itemId不是普通道具或货币。");
                return;
            }

            if (data.type == 1) //货币
            {
                // The cap only checks the current amount: 999999999 still passes, and another
                // 1000000000 is requested on top of it.
                if (DB.BagDB.GetAmountByTID(itemId) >= 1000000000)
                {
                    Mvc.Open(MessagePopupView.Name, "此货币已超过10亿不能再加了。");
                    return;
                }
                SocketRequests.GameMasterCommand("0," + itemId + "," + 1000000000, 1);
            }

            if (data.type == 5) //道具
            {
                SocketRequests.GameMasterCommand("0," + itemId + "," + 3000000, 1);
            }
            Session.GetInstance().netWebScoket.AddCmdListener(CmdConst.S_GameMasterCommand, S_GameMasterCommand);
        }

        private void S_GameMasterCommand(object data)
        {
            GameMasterCommandResponse response = (GameMasterCommandResponse)data;
            Mvc.Open(MessagePopupView.Name, "添加成功。");
            Session.GetInstance().netWebScoket.RemoveCmdListener(CmdConst.S_GameMasterCommand, S_GameMasterCommand);
        }
    }
}
