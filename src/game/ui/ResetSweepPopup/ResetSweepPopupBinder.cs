/*
 * Registers UI_ResetSweepPopup's creator with UIObjectFactory under its URL, so the package builds
 * that class for this item.
 */
using FairyGUI;
using XLua;

namespace game.ui.ResetSweepPopup
{
	/// <summary>
	/// 重置扫荡确认弹窗界面所关联的绑定类
	/// </summary>
	public class ResetSweepPopupBinder
	{
		public static void BindAll()
		{
		    UIObjectFactory.SetPackageItemExtension(UI_ResetSweepPopup.URL, () =>
            {
				return FairyILRObject.Collect(new UI_ResetSweepPopup());
            });
		}
	}
}
