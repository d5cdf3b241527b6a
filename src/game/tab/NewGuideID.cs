/*
 * NewGuideIDBean holds one record whose mask and boot_area lists use two separate classes with
 * identical width and height fields.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class NewGuideIDBean
    {
		public int id;
		public List<NewGuideIDMaskBean> mask;
		/// <summary>
		/// A double here, but float in NewGuideConfigBean and NewGuideStoryBean, so assigning this
		/// value to either of those fields needs an explicit cast.
		/// </summary>
		public double mask_opacity;
		public int bg;
		public int btn_skip_show;
		public int btn_skip_offsetx;
		public int btn_skip_offsety;
		public List<NewGuideIDBoot_areaBean> boot_area;
		public int boot_areax;
		public int boot_areay;
		public int finger;
		public int finger_angle;
		public int finger_offsetx;
		public int finger_offsety;
		public int click_effect;
		public int click_effectx;
		public int click_effecty;
		public int click_null;
		public int conpare_click;
		public int tips_type;
		public string tips_context;
		public int tips_x;
		public int tips_y;
		
		
    }
    /// <summary>
    /// Same shape as NewGuideIDBoot_areaBean yet a different type, so a list of one cannot be
    /// stored in the field typed for the other.
    /// </summary>
    public class NewGuideIDMaskBean
    {
		public int width;
		public int height;
		
		
    }
    public class NewGuideIDBoot_areaBean
    {
		public int width;
		public int height;
		
		
    }
}
