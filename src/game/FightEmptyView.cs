/*
 * Shows a FairyGUI component on the guide-mask layer whose button is moved and scaled to a spot
 * given on open. OnOpen expects a List<Vector2> with a world position first and a size second.
 * Without a parameter, the button keeps its place.
 */
using FairyGUI;
using game.constant;
using UnityEngine;
using game.proto;
using System;
using System.Collections.Generic;
using game.tab;
using game.ui.FightEmpty;

namespace game
{
    public class FightEmptyView : game.fairy.FairyBaseView<UI_FightEmpty, System.Object, System.Object>
    {
        public FightEmptyView()
        {
            resPath = "ui/FightEmpty";
            layer = com.fentavan.mvc.MvcConst.GuideMaskLayer;
            lv = com.fentavan.mvc.MvcConst.View_Lv_3;
        }

        public static readonly string Name = typeof(FightEmptyView).FullName;

        public override void Init()
        {
            FightEmptyBinder.BindAll();
            InitContainer(UI_FightEmpty.CreateInstance());

        }

        public override void OnOpen(object param)
        {
            if (param == null)
                return;

            List<Vector2> sizeplace = param as List<Vector2>;
            // Places the GameObject at the world position, reads its local position back and
            // negates y, since FairyGUI's y axis points down. The size is scaled by 0.1, so (10,
            // 10) gives a scale of (1, 1).
            container.m_btn.displayObject.gameObject.transform.position = sizeplace[0];

            Vector3 place = container.m_btn.displayObject.gameObject.transform.localPosition;
            container.m_btn.position = new Vector3(place.x, -place.y);
            container.m_btn.scale = sizeplace[1] * 0.1f;
        }
    }
}
