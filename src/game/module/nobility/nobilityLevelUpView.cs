/*
 * Shows a popup announcing a nobility level-up. Opening it with a nobility id looks up that row,
 * fills a congratulation line with its name and shows its icon, and a button leads on to the
 * nobility view.
 */
using System;
using com.fentavan.mvc;
using game.fairy;
using FairyGUI;
using game.tab;
using game.ui.Nobility;

namespace game.module.nobility
{
    public class NobilityLevelUpView : FairyBaseView<UI_NobilityLvUpView, object, object>
    {
        public static readonly string Name = typeof(NobilityLevelUpView).FullName;

        public NobilityLevelUpView()
        {
            resPath = "ui/Nobility";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            NobilityBinder.BindAll();
            InitContainer(UI_NobilityLvUpView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            OnClick(container.m_OpenNobilityBtn.onClick, OpenNobilityView);
            container.m_closeBtn.onClick.Add(Close);
        }

        void OpenNobilityView(EventContext context)
        {
            // Passes this view's own Name along with the open request.
            ViewControlUtils.OpenView(6, Name, null);
        }

        public override void OnOpen(object param)
        {
            // Convert.ToInt32 accepts any convertible param, such as a boxed int or a numeric
            // string; a null param gives 0.
            var nobilityId = Convert.ToInt32(param);
            Update(nobilityId);
        }

        public void Update(int nobilityId)
        {
            NobilityBean temp = TableManager.GetNobilityData(nobilityId);

            container.m_context.text = "恭喜！您的时代升级到了" + temp.nobility_name + "。";
            container.m_nobilityImg.url = UICommonUtils.GetNobiUrl(temp.icon);
        }
    }
}
