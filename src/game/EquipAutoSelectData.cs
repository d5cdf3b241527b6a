/*
 * Holds a list of equipment models plus an isShowPart flag, both set once in the constructor.
 */
using game.tab;
using System.Collections.Generic;
namespace game
{
	public class EquipAutoSelectData
	{

		public List<NewEquipModel> equipList;
		public bool isShowPart;
		public EquipAutoSelectData(List<NewEquipModel> equipList, bool isShowPart)
		{
			this.equipList = equipList;
            this.isShowPart = isShowPart;
		}

	}
}
