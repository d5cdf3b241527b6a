/*
 * A top-layer description panel from the MonsterAttackCity package that closes itself when a click
 * reaches its root container.
 */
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
            // Package binders are registered before CreateInstance so the generated
            // UI_MonsterAttackDescView type can be built from the package.
            MonsterAttackCityBinder.BindAll();
            InitContainer(UI_MonsterAttackDescView.CreateInstance());

            // The click handler is on the whole container, not on a button.
            OnClick(container.onClick, OnClickContainer);

        }

        private void OnClickContainer(EventContext context)
        {
            Close();
        }
    }
}
