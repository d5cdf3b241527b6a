/*
 * Opens a message popup with the text of a pop-up config row; an unknown id logs an error and
 * opens nothing.
 */
using com.fentavan.mvc;
using game;
using game.tab;
using UnityEngine;

namespace Script.game.utils
{
    public class TipsUtils
    {
        public static void SetTips(int id)
        {
            var cfg = TableManager.GetPopUpData(id);
            if (cfg==null)
            {
                Debug.LogError("没有此id的配置："+id);
                return;
            }

            Mvc.Open(MessagePopupView.Name,cfg.txt);
        }
    }
}
