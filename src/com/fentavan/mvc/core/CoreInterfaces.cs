/*
 * Contracts for the MVC core. IBasicCore, which IModule and IView both extend, supplies an id, a
 * name, a session, a disposed flag, an extra object, Init and a model setter. IHoldupView answers
 * openViewHold with a bool for a ViewBean and a parameter. IRootContainer<T> names eleven layer
 * slots over any container type T.
 */
using com.fentavan.lang;
using com.fentavan.mvc.bean;
using com.fentavan.mvc.model;

namespace com.fentavan.mvc.core
{
	public interface IBasicCore : IDispose
	{
		int id { get; set; }
		string name { get; set; }
		MvcSession mvcSession { get; set; }
		bool isDispose { get; set; }
		object extra { get; set; }
		void Init();
		void setModel(IModel model);
	}

	public interface IHoldupView
	{
		void init();
		bool openViewHold(ViewBean viewBean, object param);
	}

	public interface IRootContainer<T>
	{
		T bgLayer { get; set; }
		T sceneLayer { get; set; }
		T viewBgLayer { get; set; }
		T mainLayer { get; set; }
		T viewBottomLayer { get; set; }
		T viewLayer { get; set; }
		T viewTopLayer { get; set; }
		T mainTopLayer { get; set; }
		T windowsLayer { get; set; }
		T tipLayer { get; set; }
		T topLayer { get; set; }
		void InitContainer();
		/// <summary>
		/// Takes the layer as a string, the same type as IView.layer.
		/// </summary>
		T GetLayerContainer(string layer);
		T GetRootContainer();
	}
}
