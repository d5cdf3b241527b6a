/*
 * Data for one first-payment reward row: its pay_first id, whether it has been claimed, and its
 * reward items.
 */
using System.Collections.Generic;
using game;
using game.tab;
using UnityEngine;

namespace Game.Script.game.module.pay
{
    public class FirstPayModel
    {
        //id对应pay_first表格
        public int id;
        //是否领取
        public bool isGet = false;

        //道具
        public List<NewItemModel> itemList;

        public FirstPayModel()
        {
            
            // The item list is created here, so it is never null after construction.
            itemList = new List<NewItemModel>();
        }
    }
}
