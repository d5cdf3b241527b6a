/*
 * Shared string keys and numbers: notice names for view lifecycle events, the names of the display
 * layers, and view level numbers. BasicView defaults to View_Layer and level View_Lv_1, and
 * BaseViewHandler sizes its per-level slots from View_Lv_Max.
 */
namespace com.fentavan.mvc
{
    public class MvcConst
    {
        /// <summary>
        /// These notice names are plain static fields, not readonly, so any code can reassign them
        /// at run time.
        /// </summary>
        public static string View_Complete = "viewComplete";
        public static string View_Open = "viewOpen";
        public static string View_Close = "viewClose";
        public static string View_Destory = "viewDestory";
        public static string Open_View = "openView";
        /// <summary>
        /// Close_View and Destory_View each carry their own string, distinct from Open_View, so
        /// listeners on any of the three can tell them apart.
        /// </summary>
        public static string Close_View = "closeView";
        public static string Destory_View = "destoryView";

        /// <summary>
        /// Static initializers run in textual order, so these readonly names must stay above
        /// Layer_Name_Array; moved below it, they would go into the array as nulls.
        /// </summary>
        public static readonly string Bg_Layer = "bgLayer";
        public static readonly string Scene_Layer = "sceneLayer";
        public static readonly string View_Bg_Layer = "viewBgLayer";
        public static readonly string Main_Layer = "mainLayer";
        public static readonly string View_Bottom_Layer = "viewBottomLayer";
        public static readonly string View_Layer = "viewLayer";
        public static readonly string View_Top_Layer = "viewTopLayer";
        public static readonly string Main_Top_Layer = "mainTopLayer";
        public static readonly string Windows_Layer = "windowsLayer";
        public static readonly string Tip_Layer = "tipLayer";
        public static readonly string Top_Layer = "topLayer";
        public static readonly string GuideMaskLayer = "guideMaskLayer";
        public static readonly string GuideShowLayer = "guideShowLayer";

        /// <summary>
        /// Holds all 13 layer names in the order they are declared above.
        /// </summary>
        public static string[] Layer_Name_Array = new string[]
        {
          Bg_Layer,
          Scene_Layer,
          View_Bg_Layer,
          Main_Layer,
          View_Bottom_Layer,
          View_Layer,
          View_Top_Layer,
          Main_Top_Layer,
          Windows_Layer,
          Tip_Layer,
          Top_Layer,
          GuideMaskLayer,
          GuideShowLayer
        };

        /// <summary>
        /// Levels run from 0 to View_Lv_Max, which gives BaseViewHandler four slots. Opening a
        /// level-1 view there closes the previous level-1 view and every view at levels 2 and up.
        /// </summary>
        public static int ViewLv = -1;
        public static int View_Lv_Max = 3;
        public static int View_Lv_0 = 0;
        public static int View_Lv_1 = 1;
        public static int View_Lv_2 = 2;
        public static int View_Lv_3 = 3;
    }
}
