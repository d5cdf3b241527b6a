/*
 * Plain data record of display, timing and unlock settings held as integers and strings, with no
 * behaviour.
 */
using LitJson;
namespace game.tab{
    public  class FunctionopenBean{
	public int id;
	public string name;
	public string explain;
	public string icon;
	public int icon_area;
	public int icon_ranking;
	public int state;
	public int over;
	public int funtype;
	/// <summary>
	/// date, start1_time and start2_time are plain strings; nothing here parses or checks their
	/// format.
	/// </summary>
	public string date;
	public int notice;
	public string noticetxt;
	public string start1_time;
	public string start2_time;
	public string starttxt;
	public int Act_type;
	public int duration;
	public int close;
	public string showopen;
	public int openView;
	public int type;
	public int lv;
	public int chapter;
	public int day;
	public int pay;
	public int activity_over;
	public string ptxt;
	public int display;
	public string guidecon;
	}

}
