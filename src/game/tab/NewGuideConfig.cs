/*
 * NewGuideConfigBean is a flat record of public fields plus one list of width and height pairs.
 */
using System.Collections.Generic;

namespace game.tab
{
    public class NewGuideConfigBean
    {
		public int id;
		public int guideopen;
		public int operationid;
		public int type;
		public string view;
		/// <summary>
		/// Declared float here, while NewGuideIDBean declares the same-named field as double, so
		/// copying a value from that class needs an explicit cast.
		/// </summary>
		public float mask_opacity;
		public List<NewGuideConfigBoot_areaBean> boot_area;
		public int boot_areax;
		public int boot_areay;
		public int pass_areax;
		public int pass_areay;
		public int pass_id;
		public string dialog_text;
		public string tips_text;
		public int tips_textx;
		public int tips_texty;
		public double delayTime;
		public int autoclick;
		public int step;
		public int taskIdxSaveb;
		public int taskIdxSaves;
		
		
    }
    public class NewGuideConfigBoot_areaBean
    {
		public int width;
		public int height;
		
		
    }
}
