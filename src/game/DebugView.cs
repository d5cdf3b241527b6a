/*
 * Pops up an error message on the guide-show layer. Init builds the debug UI and binds the close
 * button. OnOpen writes the parameter's ToString into the text field.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using FairyGUI;
using game.ui.Debug;

namespace game
{
    public class DebugDB
    {
        public string text;
    }

    /// <summary>
    ///  错误弹窗
    /// </summary>
    public class DebugView : BasicView<UI_DebugView, DebugDB, DebugModule>
    {
        public static readonly string Name = typeof(DebugView).FullName;
        public DebugView()
        {
            resPath = "ui/Debug";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.GuideShowLayer;
        }

        public override void Init()
        {
            DebugBinder.BindAll();
            InitContainer(UI_DebugView.CreateInstance());

            // Set replaces any earlier handler, so the button keeps a single close callback even
            // if Init runs again.
            container.m_closeBtn.onClick.Set(CloseView);
        }

        public override void OnOpen(object param)
        {
           container.m_text.text = param.ToString();
        }

        private void CloseView(EventContext context)
        {
            Close();
        }
    }
}
