/*
 * PopUpBean holds one record. Its button fields come in three numbered sets, each made of a string
 * text, an int type and a string param.
 */
namespace game.tab
{
    public class PopUpBean
    {
		public int id;
		public string name;
		public int type;
		public int sub_type;
		public string txt;
		public string button0_txt;
		public int button0_type;
		public string button0_param;
		public string button1_txt;
		public int button1_type;
		public string button1_param;
		public string act_page;
		public string button2_txt;
		public int button2_type;
		public string button2_param;
		
		
    }
}
