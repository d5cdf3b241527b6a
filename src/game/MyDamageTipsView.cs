/*
 * Shows a floating damage number for the local player. Each OnOpen creates a new
 * UI_PlayerDamageItem inside the container, places it at the first damself_point of monster-siege
 * row 1 and fills in the damage text and the player's name. It then plays the item's m_movie, and
 * the view closes when that animation completes.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.proto;
using game.tab;
using game.ui.MonsterAttackCity;
using Newtonsoft.Json;
using Script;
using UnityEngine;

namespace game
{
    //显示我自己伤害数值
    public class MyDamageTipsView : FairyBaseView<UI_DamageTipsView, object, object>
    {
        public static readonly string Name = typeof(MyDamageTipsView).FullName;

        public MyDamageTipsView()
        {
            resPath = "ui/MonsterAttackCity";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Top_Layer;
        }


        public override void Init()
        {
            MonsterAttackCityBinder.BindAll();
            InitContainer(UI_DamageTipsView.CreateInstance());
        }

        public override void OnOpen(object param)
        {
            arg = (Arg) param;
            monsterSiegeBean = TableManager.GetMonsterSiegeData(1);
            List<MonsterSiegeDamself_pointBean> damself_point = monsterSiegeBean.damself_point;
            UI_PlayerDamageItem item = UI_PlayerDamageItem.CreateInstance();
            container.AddChild(item);
            // Only index 0 of damself_point is read, so the table row needs at least one point or
            // this line throws.
            item.SetXY(damself_point[0].px, damself_point[0].py);
            // With damage 250, type 1 gives "最后一击-250" (the final-blow label) and any other type
            // gives "-250".
            item.m_damageNum.text = arg.type == 1 ? $"最后一击-{arg.damage}" : $"-{arg.damage}";
            item.visible = true;
            // The name is prefixed with a FairyGUI UBB colour tag and read from the main DB player
            // info.
            item.m_name.text = "[color=#FFF000]" + DB.MainDB.playerInfoStruct.name;
            item.m_movie.Play(PlayComplete);
        }

        private void PlayComplete()
        {
            Close();
        }

        /// <summary>
        /// Open parameter: type 1 marks the final blow, and damage is the value shown.
        /// </summary>
        public class Arg
        {
            public int type;
            public int damage;
        }

        private MonsterSiegeBean monsterSiegeBean;
        private Arg arg;
    }
}
