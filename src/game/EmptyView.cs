/*
 * Declares a view on the guide-mask layer at level 3. Its Init binds the FightEmpty package and
 * builds its container from a new UI_EmptyComponent. It adds no open or close behaviour of its
 * own.
 */
using UnityEngine;
using FairyGUI;
using game.ui.FightEmpty;

namespace game
{
    public class EmptyView : game.fairy.FairyBaseView<UI_EmptyComponent, System.Object, System.Object>
    {
        public EmptyView()
        {
            resPath = "ui/FightEmpty";
            layer = com.fentavan.mvc.MvcConst.GuideMaskLayer;
            lv = com.fentavan.mvc.MvcConst.View_Lv_3;
        }

        public static readonly string Name = typeof(EmptyView).FullName;

        public override void Init()
        {
            FightEmptyBinder.BindAll();
            InitContainer(UI_EmptyComponent.CreateInstance());

        }
    }
}
