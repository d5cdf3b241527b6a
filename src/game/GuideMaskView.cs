/*
 * Guide mask view on GuideMaskLayer, which GuideView.ShowMask opens and closes by name.
 */
using FairyGUI;
using game.ui.Guide;
using UnityEngine;
using game.constant;
using com.fentavan.net.socket;
using game.proto;
using game.model;
using game.fairy;
using System;
using com.fentavan.mvc;
using HighlightingSystem;
using Script.core.u3d;
using com.fentavan.pool;
using Script.core.u3d.tick;
using Random = UnityEngine.Random;

namespace game
{
    public class GuideMaskView : FairyBaseView<UI_GuideMaskView, object, object>
    {
        /// <summary>
        /// 视图名称
        /// </summary>
        public static readonly string Name = typeof(GuideMaskView).FullName;

        public GuideMaskView()
        {
            resPath = "ui/Guide";
            lv = MvcConst.View_Lv_0;
            this.layer = MvcConst.GuideMaskLayer;
            // Like GuideView, this view sets isCloseDestroy to false; ShowMask shows and hides it
            // repeatedly.
            isCloseDestroy = false;
        }

        public override void Init()
        {
            base.Init();
            //全局绑定组件
            GuideBinder.BindAll();
            // CreateInstance runs after the binder call above so that the generated
            // UI_GuideMaskView component type is used.
            InitContainer(UI_GuideMaskView.CreateInstance());
        }
    }
}
