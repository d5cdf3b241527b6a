/*
 * NewGuideStoryBean is a flat record of public fields plus two lists of width and height pairs.
 * Its choice, jump and drop fields come in two numbered sets, choice1/jump1/drop1 and
 * choice2/jump2/drop2, and the two sets have matching types.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class NewGuideStoryBean
    {
		public int id;
		public int type;
		public string name;
		public string saytxt;
		public string saytxt2;
		public int openView;
		/// <summary>
		/// Both list fields are null when the object is built without them, so code reading mask or
		/// boot_area must guard against null.
		/// </summary>
		public List<NewGuideStoryMaskBean> mask;
		public float mask_opacity;
		public int bg;
		public List<NewGuideStoryBoot_areaBean> boot_area;
		public int boot_areax;
		public int boot_areay;
		public int dialog_textx;
		public int dialog_texty;
		public int btn_skip_show;
		public int btn_skip_offsetx;
		public int btn_skip_offsety;
		public int btn_pass_show;
		public int pass_areax;
		public int pass_areay;
		public string dialog_icon;
		public int icon_areax;
		public int icon_areay;
		public int finger;
		public int finger_angle;
		public int finger_offsetx;
		public int finger_offsety;
		public int click_effect;
		public int click_effectx;
		public int click_effecty;
		public string choice1;
		public int jump1;
		public int drop1;
		public string choice2;
		public int jump2;
		public int drop2;
		
		
    }
    /// <summary>
    /// Identical in shape to NewGuideStoryBoot_areaBean and to the mask and boot_area elements of
    /// the other guide classes, but each is its own type, and none converts to another.
    /// </summary>
    public class NewGuideStoryMaskBean
    {
		public int width;
		public int height;
		
		
    }
    public class NewGuideStoryBoot_areaBean
    {
		public int width;
		public int height;
		
		
    }
}
