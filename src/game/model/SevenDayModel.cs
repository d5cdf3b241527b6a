/*
 * Groups seven-day entries under a day number, with a red flag.
 */
namespace game.model
{
    using System.Collections.Generic;
    using UnityEngine;

    public class SevenDayModel
    {
        public bool isRed;
        public int day;
        public List<SevenDayItemModel> itemList;

        public SevenDayModel()
        {
            // Created empty so entries can be added without a null check.
            this.itemList = new List<SevenDayItemModel>();
        }
    }
}
