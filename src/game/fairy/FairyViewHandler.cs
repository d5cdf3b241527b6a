/*
 * Adds and removes a view's container in the root layer container named by the view's layer, so
 * each view is placed in its own layer.
 */
using FairyGUI;
using com.fentavan.mvc.core;
using com.fentavan.mvc.view;
using com.fentavan.mvc.bean;

namespace game.fairy
{
    public class FairyViewHandler: BaseViewHandler<GComponent>
    {
        public FairyViewHandler(IRootContainer<GComponent> rootContainer) : base(rootContainer) {
            
        }

        protected override void OnAddView(ViewBean viewBean)
        {
            // If the layer has no container, the null-conditional call leaves the view unattached.
            rootContainer.GetLayerContainer(viewBean.instance.layer)?.AddChild((GComponent)viewBean.instance.GetContainer());
        }

        protected override void OnDelView(ViewBean viewBean)
        {
            rootContainer.GetLayerContainer(viewBean.instance.layer)?.RemoveChild((GComponent)viewBean.instance.GetContainer());
        }
    }
}
