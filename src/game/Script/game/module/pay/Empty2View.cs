/*
 * Empty view on the top layer at level 3. It binds its package and builds its container in Init,
 * but closes itself as soon as OnOpen runs, so opening it leaves nothing on screen.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using DG.Tweening;
using FairyGUI;
using game.constant;
using game.fairy;
using game.ui.Common2;
using UnityEngine;

namespace Game.Script.game.module.pay
{
    public class Empty2View : FairyBaseView<UI_EmptyView, object, object>
    {
        public static readonly string Name = typeof(Empty2View).FullName;

        public Empty2View()
        {
            resPath = "ui/Common2";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            Common2Binder.BindAll();

            InitContainer(UI_EmptyView.CreateInstance());
            
        }

        public override void OnOpen(object param)
        {
            Close();
        }
    }
}
