using FairyGUI;

namespace game
{
    public static class FairyGUIHelper
    {
        /// <summary>
        /// Creates pkgName/resName from its package and returns the instance FairyILRObject
        /// registered for it (the created object itself when none was).
        /// </summary>
        public static GObject CreateILRObject(string pkgName, string resName)
        {
            GObject obj = UIPackage.CreateObject(pkgName, resName);
            return FairyILRObject.Cast<GObject>(obj);
        }
    }
}
