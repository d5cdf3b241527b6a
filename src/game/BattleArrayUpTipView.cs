/*
 * Shows a top-layer tip whose text is the string form of the open parameter and closes on any
 * click on the tip. Init binds the package before creating the container, because the container is
 * built from that package.
 */
using game.ui.BattleArrayUpTip;
using FairyGUI;
using com.fentavan.mvc;
using game.fairy;

namespace game
{
    /// <summary>
    /// 战阵升级提示弹窗
    /// </summary>
    public class BattleArrayUpTipView : FairyBaseView<UI_BattleArrayUpTipView, object, object>
    {
        public static readonly string Name = typeof(BattleArrayUpTipView).FullName;

        public BattleArrayUpTipView()
        {
            resPath = "ui/BattleArrayUpTip";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            BattleArrayUpTipBinder.BindAll();
            InitContainer(UI_BattleArrayUpTipView.CreateInstance());
        }

        public override void OnOpen(object param)
        {
            // The parameter must be non-null, since ToString is called on it directly; any object
            // type is accepted and shown by its string form.
            container.m_content.text = param.ToString();

            OnClick(container.onClick, OnClickContainer);
        }

        private void OnClickContainer(EventContext context)
        {
            Close();
        }
    }
}
