using System;
using System.Collections.Generic;
using FairyGUI;
using game.ui.Guide;
using game.fairy;
using UnityEngine;
using com.fentavan.mvc;

namespace game
{
    /// <summary>
    /// Guide display view on the guide show layer, above the mask view's layer setting.
    /// </summary>
    public class GuideView : FairyBaseView<UI_GuideView, object, object>
    {
        /// <summary>
        /// 视图名称
        /// </summary>
        public static readonly string Name = typeof(GuideView).FullName;

        public GuideView()
        {
            resPath = "ui/Guide";
            lv = MvcConst.View_Lv_0;
            this.layer = MvcConst.GuideShowLayer;
            // Not destroyed on close; the instance is reused when opened again.
            isCloseDestroy = false;
        }
        public override void Init()
        {
            base.Init();
            GuideBinder.BindAll();
            InitContainer(UI_GuideView.CreateInstance());
            instance = this;
            // A click on the highlight runs the action GuideButton set through SetAction.
            container.m_clickClip.onClick.Set(() => clickAction?.Invoke());
        }

        /// <summary>
        /// Overrides OnOpen without calling the base, so the open parameter is ignored.
        /// </summary>
        public override void OnOpen(object param)
        {

        }

        static GuideView instance;
        static Action clickAction;

        /// <summary>
        /// Shows or hides the guide mask overlay (GuideMaskView).
        /// </summary>
        public static void ShowMask(bool isShow)
        {
            if (isShow)
                Mvc.Open(GuideMaskView.Name);
            else
                Mvc.Close(GuideMaskView.Name, false);
        }

        public static void SetAction(Action action)
        {
            clickAction = action;
        }

        /// <summary>
        /// Puts the hand and click effect on the target button. pos is a world position: the top-left
        /// of a FairyGUI object, the centre of a Unity UI button (isGui). With showMask the empty
        /// fight view is opened over the button, as GuideMask.ShowAnti does.
        /// </summary>
        public static void SetButtonClick(Vector2 pos, Vector2 size, bool showMask, bool isGui, int rotate)
        {
            if (showMask)
                Mvc.Open(typeof(FightEmptyView), new List<Vector2> { pos, size });
            if (instance == null || instance.container == null)
                return;
            foreach (GObject go in new GObject[] { instance.container.m_hand, instance.container.m_clickClip })
            {
                // As in FightEmptyView: move the transform to the world position, then read the local
                // position back with y negated.
                go.displayObject.gameObject.transform.position = pos;
                Vector3 place = go.displayObject.gameObject.transform.localPosition;
                go.SetXY(place.x + (isGui ? 0 : size.x / 2), -place.y + (isGui ? 0 : size.y / 2));
                go.visible = true;
            }
            instance.container.m_hand.rotation = rotate;
        }

        public static void HideButtonClick()
        {
            clickAction = null;
            if (instance == null || instance.container == null)
                return;
            instance.container.m_hand.visible = false;
            instance.container.m_clickClip.visible = false;
        }
    }
}
