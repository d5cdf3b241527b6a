/*
 * Registers a creator for each of fifteen Pay package item URLs, so that FairyGUI builds the
 * matching UI_ subclass, passed through FairyILRObject.Collect, instead of a plain component.
 * BindAll has to run before any of these items is created, including through the classes' own
 * CreateInstance methods. Once a registered object is built, the package calls its
 * ConstructFromXML, which binds its child fields.
 */
using FairyGUI;
namespace game.ui.Pay
{
	public class PayBinder
	{
		private static XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		/// <summary>
		/// The constructor does nothing unless the static delegate is set, in which case it is
		/// handed the new instance.
		/// </summary>
		public PayBinder()
		{
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		/// <summary>
		/// Call once at startup, before the Pay package creates any of the items below. Items
		/// created earlier stay plain components.
		/// </summary>
		public static void BindAll()
		{
			// A set delegate replaces the whole method, so none of the registrations below are
			// made and the delegate has to register them itself.
			if (__Hotfix0_BindAll != null)
			{
				__Hotfix0_BindAll();
				return;
			}
			// Each key string matches the URL constant of the class its lambda constructs. The
			// lambda runs again for every instance the package creates.
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5pefc97l", () => FairyILRObject.Collect(new UI_ChargeAwardItem()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5phpaj3g", () => FairyILRObject.Collect(new UI_PayItem()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5pjv573e", () => FairyILRObject.Collect(new UI_FirstPayView()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5pk8uq3m", () => FairyILRObject.Collect(new UI_MonthCardView()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5pk8uq3x", () => FairyILRObject.Collect(new UI_SevenDaysPayView()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5pmkne69", () => FairyILRObject.Collect(new UI_NewDiscountsGiftView()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5pmkne6r", () => FairyILRObject.Collect(new UI_FunItem()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5porl77z", () => FairyILRObject.Collect(new UI_PayBtn()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5pp4pe5j", () => FairyILRObject.Collect(new UI_NewFirstPayView()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5pp4pe5p", () => FairyILRObject.Collect(new UI_FirstPayItem()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5pp4pe5u", () => FairyILRObject.Collect(new UI_LimitTimeGiftView()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5ppfc87o", () => FairyILRObject.Collect(new UI_TokenActivateView()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5pr81l56", () => FairyILRObject.Collect(new UI_PayTipsView()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5pscqg7", () => FairyILRObject.Collect(new UI_PayView()));
			UIObjectFactory.SetPackageItemExtension("ui://jhxv7z5psozd6w", () => FairyILRObject.Collect(new UI_DiscountsItem()));
		}
	}
}
