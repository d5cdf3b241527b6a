/*
 * Singleton confirm dialog that is added straight to GRoot rather than opened as a managed view.
 * Show sets title, text, callbacks and a data object; either button hides the dialog and then
 * calls the matching callback with that data. Custom title and button text last until Hide
 * restores the defaults.
 */
using FairyGUI;
using game.ui.Common;
using Script.core.fairy;
using UnityEngine;

namespace game.module.common
{

	/// <summary>
	/// 弹窗
	/// </summary>
	public class AlertView {
		public static readonly string Name = typeof(AlertView).FullName;
		/// <summary>
		/// Also set by the constructor, so building one directly replaces the shared instance.
		/// </summary>
		private static AlertView instance;
		
		



		private AlertCallBack sureCallBack;
		private AlertCallBack cancelCallBack;
		private object data;
		private UI_AlertView container;

		bool isChangeTitle = false;
		bool isChangeButtonTitle = false;

		GGraph bgMask;
		

		public AlertView() {
			instance = this;


			container = UI_AlertView.CreateInstance();
			container.m_closeBtn.onClick.Add(OnCancelButton);
			container.m_sureBtn.onClick.Add(OnSureButton);


			Vector2 size = ViewControlUtils.GetViewMaskSize(new Vector2(750, 1334));
			bgMask = FairyDisplayUitls.CreateGGraph(0.8f, 0, 0, size.x, size.y);
			// Index 0 places the mask behind the dialog's other children.
			container.AddChildAt(bgMask, 0);


		}

		public static AlertView GetInstance()
		{
			if (instance == null)
			{
				instance = new AlertView();
			}

			return instance;
		}

		public void SetButtonTitle(string title)
		{
			isChangeButtonTitle = true;
			container.m_sureBtn.title = title;
		}

		public void Show(string context, AlertCallBack sureCallBack) {
			Show(null, context, sureCallBack, null, null);
		}

		public void Show(string context, AlertCallBack sureCallBack, AlertCallBack cancelCallBack, object data) {
			Show(null, context, sureCallBack, cancelCallBack, data);
		}

		public void Show(string context, AlertCallBack sureCallBack, AlertCallBack cancelCallBack) {
			Show(null, context, sureCallBack, cancelCallBack, null);
		}

		public void Show(string title, string context, AlertCallBack sureCallBack) {
			Show(title, context, sureCallBack, null, null);
		}

		public void Show(string title, string context, AlertCallBack sureCallBack, AlertCallBack cancelCallBack, object data) {
			// A null title keeps whatever title the dialog currently shows.
			if (title != null)
			{
				container.m_titleText.text = title;
				isChangeTitle = true;
			}
			this.data = data;
			container.m_contentText.text = context;
			this.sureCallBack = sureCallBack;
			this.cancelCallBack = cancelCallBack;
			GRoot.inst.AddChild(container);
			
		}

		public void Hide()
		{
			if (container.parent == null)
			{
				return;
			}
			// The change flags are never cleared, so after the first change every later Hide
			// writes the defaults back.
			if (isChangeTitle)
			{
				container.m_titleText.text = "提示";
			}
			if (isChangeButtonTitle)
			{
				container.m_sureBtn.title = "确定";
			}
			cancelCallBack = null;
			sureCallBack = null;
			GRoot.inst.RemoveChild(container);
		}

		void OnSureButton()
		{
			CloseAndCallBack(sureCallBack);
		}

		void CloseAndCallBack(AlertCallBack callBack) {
			// The callback was passed in before Hide clears the fields, so it still runs; data is
			// not cleared and is handed to it.
			Hide();
			if (callBack != null) {
				callBack(data);
			}
		}

		void OnCancelButton() {
			CloseAndCallBack(cancelCallBack);
		}
		
	}

}
