namespace Script.game.constant {
    /// <summary>
    /// 系统提示
    /// </summary>
    public class SystemHitTypeConst {
        /// <summary>
        /// 休假提示
        /// </summary>
        public static int HolidaysTips = 0;

        /// <summary>
        /// 下线提示
        /// </summary>
        public static int OffLineTips = 1;
        

        /// <summary>
        /// 体验充届
        /// </summary>
        public static int Pay_EightYears = 10129;

        /// <summary>
        /// 体验充届
        /// </summary>
        public static int Pay_SixteenYears = 10130;

        /// <summary>
        /// 体验充届2
        /// </summary>
        public static int Pay_SixteenYears2 = 10131;

        /// <summary>
        /// 体验充届
        /// </summary>
        public static int Pay_EighteenYears = 10132;

        /// <summary>
        /// 体验充届2
        /// </summary>
        public static int Pay_EighteenYears2 = 10133;
    }
}
