/*
 * Adds the UI package at the view's resource path, then calls the completion callback immediately,
 * in the same call.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.view;

namespace game
{
    public class FairyViewLoader : IViewLoader
    {
        public void Load(IView view, ViewLoadComplete viewLoadComplete)
        {
            AssetBundleUtil.AddUIPackage(view.GetResPath());
            viewLoadComplete(view);
        }
    }

}
