/*
 * View-loading contract: Load takes a view and a ViewLoadComplete that receives an IView,
 * alongside event and init-complete callback shapes.
 */
namespace com.fentavan.mvc
{
	public interface IViewLoader
	{
		void Load(com.fentavan.mvc.view.IView view, ViewLoadComplete viewLoadComplete);
	}

	public delegate void ListenerMvcEvent(object data = null);
	public delegate void UIInitComplete();
	public delegate void ViewLoadComplete(com.fentavan.mvc.view.IView view);
}
