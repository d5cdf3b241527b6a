/*
 * Main view bound to the Main UI package. The constructor sets the resource path, layer and level,
 * and Init binds the generated components before building the container. currentIndex records the
 * selected tab, and only the world tab opens another view.
 */
using Script.core.fairy;
using com.fentavan.mvc;
using UnityEngine;
using UnityEngine.UI;
using game.fairy;
using DG.Tweening;
using UnityEngine.EventSystems;
using game.constant;
using Script.game.constant;

namespace game
{
    public class MainView : FairyBaseView<game.ui.Main.UI_MainView, MainDB, MainModule>
    {
        /// <summary>
        /// Full type name, passed as the key when this view is opened through Mvc.
        /// </summary>
        public static readonly string Name = typeof(MainView).FullName;
        /// <summary>
        /// Selected tab: 0 is world, 1 is journey and 2 is role.
        /// </summary>
        int currentIndex = 0;

        public MainView() : base()
        {
            resPath = "ui/Main";
            isCloseDestroy = false;
            layer = MvcConst.Main_Layer;
            lv = MvcConst.View_Lv_0;
        }

        public override void Init()
        {         
            // Binders are registered before CreateInstance so the generated UI_MainView components
            // can be created.
            game.ui.Main.MainBinder.BindAll();

            InitContainer(game.ui.Main.UI_MainView.CreateInstance());
        }      

        private void roleTabClick()
        {
            if (currentIndex != 2)
            {
                GameLog.WenDebug("2");
                currentIndex = 2;
                return;
            }
        }

        private void journeyTabClick()
        {
            if (currentIndex != 1)
            {
                GameLog.WenDebug("1");
                currentIndex = 1;
                return;
            }
        }
        /// <summary>
        /// Opens WorldView only when switching from another tab. Because currentIndex starts at 0,
        /// a world click before any other tab is chosen opens nothing.
        /// </summary>
        private void worldTabClick()
        {
            if (currentIndex != 0)
            {
                GameLog.WenDebug("0");
                currentIndex = 0;
                Mvc.Open(WorldView.Name, null);
                return;
            }
        }
        public void openView(int index)
        {

        }
        private void addWarmakesClick()
        {


        }

        private void addGlodClick()
        {

        }

        private void rechargeClick()
        {



        }



    }
}
