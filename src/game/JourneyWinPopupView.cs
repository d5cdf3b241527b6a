/*
 * Opening this popup runs the shared win popup setup, then stores 0 in PlayerPrefs under a key
 * built from the player's id, so each account on the device has its own journey result value and
 * it is reset every time the popup is shown.
 */
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.tab;
using Newtonsoft.Json.Linq;
using UnityEngine;
using System.Linq;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using DG.Tweening;

namespace game
{
    public class JourneyWinPopupView : WinPopupView
    {
        public static readonly string Name = typeof(JourneyWinPopupView).FullName;


        public override void OnOpen(object param)
        {
            base.OnOpen(param);
            PlayerPrefs.SetInt(DB.MainDB.playerInfoStruct.id + "journeyResult", 0);
            var guides = TableManager.GetTable<GuideOpenConfigBean>("GuideOpenConfig").Values.ToArray();
            foreach (var guide in guides)
            {
                if (guide.type == 2)
                {
                    var condition = guide.TriggerCondition;
                }
            }
        }
    }
}
