namespace game
{
    /// <summary>
    /// FairyGUI package paths used as a view's resPath ("ui/" + package name).
    /// </summary>
    public static class FairyResPathConst
    {
        public const string ItemBag = "ui/ItemBag";
        public const string Plot = "ui/Plot";
        public const string PropBoxPre = "ui/PropBoxPre";
        public const string RebirthTip = "ui/RebirthTip";
    }
}
