/*
 * Views and their registry. IView extends IBasicCore with a ViewBean, an int level, open flags, a
 * string layer and noCloseIds, lifecycle methods from InitContainer and Start through Open and
 * OnOpen to OnClose and Close, and a module link. IViewHandler adds and removes ViewBeans, closes
 * views by level and finds views by name or as the open level-1 view.
 */
using com.fentavan.lang;
using com.fentavan.mvc.bean;
using com.fentavan.mvc.core;
using com.fentavan.mvc.module;

namespace com.fentavan.mvc.view
{
	public interface IView : IBasicCore, IDispose
	{
		ViewBean viewBean { get; set; }
		/// <summary>
		/// This int level is the key that IViewHandler uses in CloseViewByLv, HasViewByLv and
		/// GetOpenLv1View.
		/// </summary>
		int lv { get; set; }
		bool isOpen { get; set; }
		bool openFlag { get; set; }
		string layer { get; set; }
		string noCloseIds { get; set; }
		void InitContainer(object container);
		void Start();
		void Open(object param = null);
		void OnOpen(object param);
		void OnClose();
		void Close();
		string GetResPath();
		void SetModule(IModule module);
		object GetContainer();
	}

	public interface IViewHandler
	{
		void CloseViewByLv(int lv);
		bool HasView(ViewBean view);
		void AddView(ViewBean view);
		void DelView(ViewBean view);
		bool HasViewByLv(int lv);
		bool HasViewByLayer(int layer);
		IView GetView(string viewName);
		IView GetOpenLv1View();
	}
}
