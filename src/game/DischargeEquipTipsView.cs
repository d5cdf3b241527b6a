/*
 * Confirmation popup for taking off worn equipment. OnOpen copies a DischargeEquipParam's message
 * and cost into the content text and the confirm button. The cancel button closes the view, and
 * the confirm button runs the param's callback.
 */
namespace game
{
using UnityEngine;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;

    public class DischargeEquipTipsView : FairyBaseView<ui.EquipInfo.UI_DischargeEquipTipsView, object, object>
    {
        public new static readonly string Name = typeof(DischargeEquipTipsView).FullName;

        public DischargeEquipParam data;
        
        public DischargeEquipTipsView()
        {
            resPath = "ui/EquipInfo";
            layer   = MvcConst.Main_Top_Layer;
            lv      = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            ui.EquipInfo.EquipInfoBinder.BindAll();

            InitContainer(ui.EquipInfo.UI_DischargeEquipTipsView.CreateInstance());

            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_cancelBtn.onClick.Add(Close);
            container.m_confirmBtn.onClick.Add(OnClickConfirmBtn);
        }

        private void OnClickConfirmBtn(EventContext context)
        {
            // This handler does not close the view itself, so closing is left to the callback or
            // the cancel button.
            data.callBack?.Invoke();
        }

        public override void OnOpen(object param)
        {
            // With a null param, the previous data and texts stay as they were.
            if (param != null)
            {
                data = (DischargeEquipParam) param;
                container.m_content.text = data.content;
                container.m_confirmBtn.title = data.expendNum.ToString();
                // Item id 3 is the same id EquipInfoView looks up to name the cost in the message
                // text.
                container.m_confirmBtn.icon = UICommonUtils.GetItemIconUrl(3);
            }
        }
    }
}
