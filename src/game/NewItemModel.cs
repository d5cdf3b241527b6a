/*
 * Holds one item's id, stack size and display fields copied from the item table. SetItemLocalData
 * fills these fields and returns the same object, so creation and setup can chain. GetFormatCount
 * turns the stored count into display text.
 */
using UnityEngine;
using game.tab;
using XLua;

namespace game
{
    [Hotfix]
    public class NewItemModel
    {
        public string uid;
        public int tid;//噻榕ID
        public string name = "???";
        public string icon = "";

		private long _count = 1;//咕数
		/// <summary>
		/// count and Count share one long field; count narrows it to int on read.
		/// </summary>
		public int count
		{
			set
			{
				_count = value;
			}
			get
			{
				return (int)_count;
			}
		}

		public long Count
		{
			set
			{
				_count = value;
			}
			get
			{
				return _count;
			}
		}
		public int type = 0;//噻榕赽惹
        public int quality;//娪司
        public int sort;
        public string describe;
        //-------------------
        public int type2;//噻榕赽惹?
        public bool isBagShow;


        public NewItemModel SetItemLocalData(int tid, int count, string uid = "")
        {
            this.tid = tid;
            this.count = count;
            this.uid = uid;
            XQItemBean item = TableManager.GetXQItemData(tid);
            // With no table row for tid, display fields keep their defaults, such as the "???"
            // name.
            if (item != null)
            {
                name = item.name;
                icon = item.icon;
                type = item.type;
                quality = item.quality;
                sort = item.sort;
                describe = item.desc;
                type2 = item.type_z;
                // Only a usetime of exactly 1 marks the item as shown in the bag.
                isBagShow = item.usetime == 1;
            }

            return this;
        }
        /// <summary> 
        /// ?????0.89格式的值
        /// </summary>
        public string GetFormatCount()
        {
            return UICommonUtils.GetFormatNum(count);
        }
    }
}
