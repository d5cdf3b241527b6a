using UnityEngine;
using FairyGUI;
using game.ui.HeroInfoPopup;

namespace game.ui.HeroInfoPopup
{
    /// <summary>
    /// Bind data and display object.
    /// </summary>
    public class HeroInfoPopupBinder
    {
        /// <summary>
        /// Bind all generated classes automatically.
        /// </summary>
        public static void BindAll()
        {
            // Each URL is mapped to a factory, so layouts from this package are created as the
            // typed classes below. This must run before any of these screens is created; otherwise
            // the plain base type is created and the casts in those classes fail.
            UIObjectFactory.SetPackageItemExtension(UI_HeroInfoPopupView.URL, () => { return FairyILRObject.Collect(new UI_HeroInfoPopupView()); });
            UIObjectFactory.SetPackageItemExtension(UI_PropertyContainer.URL, () => { return FairyILRObject.Collect(new UI_PropertyContainer()); });
        }
    }
}
