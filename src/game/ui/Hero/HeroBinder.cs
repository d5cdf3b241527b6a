/*
 * Registers the twelve Hero package item URLs with FairyGUI's UIObjectFactory, so that each time
 * the package builds one of those items it creates the matching UI_ subclass, wrapped by
 * FairyILRObject.Collect, in place of a plain component. BindAll has to run before any of these
 * items is created, whether through CreateInstance or as a child of another component. Otherwise
 * the ConstructFromXML overrides never run and the m_ fields stay unbound.
 */
using FairyGUI;
namespace game.ui.Hero
{
    public class HeroBinder
    {
		public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcg8qgi1i", () => FairyILRObject.Collect(new UI_HeroHeadItem()));
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcgcqo24e", () => FairyILRObject.Collect(new UI_AttrItem()));
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcge4lc1j", () => FairyILRObject.Collect(new UI_PropertyContainer()));
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcgf3y975l", () => FairyILRObject.Collect(new UI_BattleAttrItem()));
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcgkcri48", () => FairyILRObject.Collect(new UI_HeroSkillItem()));
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcgniux75g", () => FairyILRObject.Collect(new UI_BattleAttr()));
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcgns2a2j", () => FairyILRObject.Collect(new UI_EquipSlotItem()));
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcgqi5g21", () => FairyILRObject.Collect(new UI_HeroContent()));
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcgs17b3e", () => FairyILRObject.Collect(new UI_HeroSkillPopupView()));
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcgs1un4h", () => FairyILRObject.Collect(new UI_BattleAttrTipView()));
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcgs1un4i", () => FairyILRObject.Collect(new UI_BaseAttrTipView()));
            UIObjectFactory.SetPackageItemExtension("ui://rqy0qbcgux080", () => FairyILRObject.Collect(new UI_HeroView()));
        }
    }
}
