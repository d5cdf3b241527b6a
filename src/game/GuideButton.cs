/*
 * Finds the on-screen control that a tutorial step points at and drives the guide highlight around
 * it. InitGuideButton resolves the window and button names through GuideManager. CheckButton then
 * fetches the control, either from a message function for paths starting "f-" or by reading a
 * field of the open window's FairyGUI container. IsReady reports whether a FairyGUI object or a
 * Unity UI button was found. SetTopLayer hooks the click and sends the control's position and size
 * to GuideView, UpdatePosition resends them, and ResetLayer removes the hook and closes the mask.
 */
using com.fentavan.mvc;
using FairyGUI;
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using XLua;
namespace game {
	[Hotfix]
	public class GuideButton : IGuideButton {
		string windowName;
		string path;
		object button;
		bool showMask = false;
		public void CheckButton() {
			// A path such as "f-a-b" splits into three parts; the second and third are passed to
			// MessageManager.SendFunc, and its result becomes the button.
			if (path.StartsWith("f-")) {
				string[] pa = path.Split('-');
				button = MessageManager.SendFunc(pa[1],pa[2]);
				return;
			}
			// While the window is closed, button is left unchanged, so IsReady keeps its previous
			// answer.
			if (!Mvc.IsOpen(windowName))
				return;
			GComponent window = Mvc.Get(windowName).instance.GetContainer() as GComponent;
			// The path names a field on the container's runtime type, and that field is read by
			// reflection.
			FieldInfo fi = window.GetType ().GetField (path);
			button = fi.GetValue (window);
		}

		public void DisposeGuideButton ()
		{
			
		}

		public void InitGuideButton (string windowName, string butttonName)
		{
			this.windowName = GuideManager.instance.GetWindowRealName (windowName);
			path = GuideManager.instance.GetButtonRealName (windowName, butttonName);
		}

		public bool IsReady ()
		{
			if (button == null)
				return false;
			if (button as GObject != null)
				return true;
			if (button as Button != null)
				return true;
			return false;
		}

		public void ResetLayer ()
		{
			if (button == null)
				return;
			GObject go = button as GObject;
			Button bu = button as Button;
			if (bu != null)
				bu.onClick.RemoveListener(OnClickButton);
			// The mask is undone only if the last SetTopLayer call asked for it.
			if (showMask) {
				Mvc.Close(FightEmptyView.Name, false);
				GuideView.HideButtonClick ();
			}
		}

		Action onClick;
		public void SetClick(Action onClick) {
			this.onClick = onClick;
		}

		public void SetTopLayer (bool showMask)
		{
			if (button == null)
				return;
			Vector2 pos = Vector2.zero;
			Vector2 size = Vector2.zero;
			bool isGui = false;
			if (button as GObject != null)
			{
				GuideView.SetAction(OnClickButton);
				pos = (button as GObject).displayObject.gameObject.transform.position;
				size = (button as GObject).size;
			}
			else
			{
				GuideView.SetAction(null);
			}
			// The Unity UI Button case is checked after the GObject case; it overrides the
			// position and size and sets isGui for GuideView.
			if (button as Button != null) {
				(button as Button).onClick.AddListener (OnClickButton);
				pos = (button as Button).gameObject.transform.position;
				size = (button as Button).GetComponent<RectTransform> ().rect.size;
				isGui = true;
			}
			this.showMask = showMask;
			GuideView.SetButtonClick (pos, size, showMask, isGui, rotate);
		}

		public virtual void UpdatePosition () {
			if (button == null)
				return;
			bool isGui = false;
			Vector2 pos = Vector2.zero;
			Vector2 size = Vector2.zero;
			if (button as GObject != null)
			{
				pos = (button as GObject).displayObject.gameObject.transform.position;
				size = (button as GObject).size;
			}
			if (button as Button != null) {
				pos = (button as Button).gameObject.transform.position;
				size = (button as Button).GetComponent<RectTransform> ().rect.size;
				isGui = true;
			}
			GuideView.SetButtonClick (pos, size, showMask, isGui, rotate);
		}

		public int rotate = 0;

		/// <summary>
		/// Nothing happens unless SetClick supplied a callback. The guide callback runs first, and
		/// then only a FairyGUI object has its own click invoked.
		/// </summary>
		void OnClickButton() {
			if (onClick != null) {
				onClick();
				GObject go = button as GObject;
				if (go != null)
					go.onClick.Call();
			}
		}
	}

}
