/*
 * Registers UI_SellAffirmView's creator with UIObjectFactory under its URL, so the SellAffirm
 * package builds that class.
 */
using FairyGUI;
using XLua;

namespace game.ui.SellAffirm
{
	/// <summary>
	/// 贩卖确认界面所关联的绑定类
	/// </summary>
	public class SellAffirmBinder
	{
		public static void BindAll()
		{
		    UIObjectFactory.SetPackageItemExtension(UI_SellAffirmView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_SellAffirmView());
            });
		}
	}
}
