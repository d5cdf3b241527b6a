/*
 * Creates the SDK view from the ui/Register package, binding that package's components before the
 * instance is built; it sets no layer or level of its own.
 */
using com.fentavan.mvc;
using DG.Tweening;
using FairyGUI;
using game.constant;
using game.fairy;
using game.tab;
using game.ui;
using game.proto;
using game.protocol;
using Script.game.constant;
using game.ui.Register;

namespace game
{
    public class SDKView:FairyBaseView<UI_SDKView, object, object>
    {
        public static readonly string Name = typeof(SDKView).FullName;
        
        public SDKView()
        {
            resPath = "ui/Register";
        }

        public override void Init()
        {
            RegisterBinder.BindAll();
            InitContainer(UI_SDKView.CreateInstance());
        }

    }
}
