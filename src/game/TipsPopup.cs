/*
 * Shows a confirm dialog whose title, content, button labels, mask alpha and callbacks come from
 * an Arg given to OnOpen. The Arg stays in a field between openings, so opening with a null param
 * reuses the previous one. The close button runs closeEvt and then closes the view. The confirm
 * button runs confirmEvt only and does not close the view.
 */
using System;
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.tab;
using game.ui.Common;
using game.ui.Journey;
using game.ui.Tips;
using Script.core.u3d.tick;
using UnityEngine;

namespace game
{
    public class TipsPopup: FairyBaseView<UI_TipsPopup,object, object>
    {
        public static readonly string Name = typeof(TipsPopup).FullName;
        /// <summary>
        /// A null or empty label leaves that button's title unchanged.
        /// </summary>
        public class Arg
        {
            public string title;
            public string content;
           
            public string cancelBtnLabel;
            public string confirmBtnLabel;
            public float  bgAlpha;
            public Action closeEvt;
            public Action confirmEvt;
        }

        private Arg arg;


        private int buyCount = 0;

        private List<ASundryWarWand_priceBean> prices = null;
        private ASundryWarWand_priceBean curPrice = null;

        public TipsPopup()
        {
            resPath = "ui/Journey";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }
        
        public override void Init()
        {
            JourneyBinder.BindAll();
            InitContainer(UI_TipsPopup.CreateInstance());
            container.m_closeBtn.onClick.Add(OnClickCloseBtn);
            container.m_confirmBtn.onClick.Add(OnClickConfirmBtn);
        } 
        
        public override void OnOpen(object param)
        {
            if (param != null)
            {
                arg = (Arg)param;
            }
            // The mask alpha is taken from the Arg on every opening.
            showBgMaskCanClose(arg.bgAlpha, 0, 0, 750, 1334);
            
            UpdataView();
        }
        
        private void UpdataView(object data = null)
        {
            if (arg!=null)
            {
                container.m_title.text = arg.title;
                container.m_content.text = arg.content;

                // Titles are only overwritten when a label is given, so an Arg without labels
                // keeps the titles from the layout or from an earlier opening.
                if (!string.IsNullOrEmpty(arg.confirmBtnLabel))
                {
                    container.m_confirmBtn.title = arg.confirmBtnLabel;
                }

                if (!string.IsNullOrEmpty(arg.cancelBtnLabel))
                {
                    container.m_closeBtn.title= arg.cancelBtnLabel;
                }
                
            }
            
        }

        /// <summary>
        /// closeEvt runs before Close, so the callback sees the view still open. With no arg, the
        /// button does nothing.
        /// </summary>
        private void OnClickCloseBtn()
        {
            if (arg == null)
            {
                return;
            }

            arg.closeEvt?.Invoke();
            Close();
        }

        /// <summary>
        /// Only the callback runs here; the view stays open unless confirmEvt closes it.
        /// </summary>
        private void OnClickConfirmBtn()
        {
            if (arg == null)
            {
                return;
            }
            
            arg.confirmEvt?.Invoke();
        }
        
    }
}
