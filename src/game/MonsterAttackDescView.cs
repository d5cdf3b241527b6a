using System.Security.Cryptography.X509Certificates;
using com.fentavan.mvc;
using com.jalnenor.file;
using DB;
using FairyGUI;
using game.C2S;
using game.config;
using game.controller;
using game.fairy;
using game.proto;
using game.tab;
using game.ui.MonsterAttackCity;
using game.ui.Query;
using game.ui.task;
using game.utils;
using Newtonsoft.Json;
using Script;
using Script.game.view.battle;
using Script.game.view.clash;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Rules pop-up for the siege event; it has no state and any tap on it closes it.
    /// </summary>
    public class MonsterAttackDescView : FairyBaseView<UI_MonsterAttackDescView, object, object>
    {
        public static readonly string Name = typeof(MonsterAttackDescView).FullName;

        public MonsterAttackDescView()
        {
            resPath = "ui/MonsterAttackCity";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            MonsterAttackCityBinder.BindAll();
            InitContainer(UI_MonsterAttackDescView.CreateInstance());

            // The click is bound to the whole container, so a tap anywhere closes the view, not
            // only a button.
            OnClick(container.onClick, OnClickContainer);

        }

        private void OnClickContainer(EventContext context)
        {
            Close();
        }
    }
}
