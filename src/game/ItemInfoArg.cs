/*
 * Carries the item model and the screen position handed to the item info popup.
 */
using UnityEngine;

namespace game
{
    public class ItemInfoArg
    {
        public NewItemModel itemModel;
        public Vector2 pos;

        public ItemInfoArg(NewItemModel model,Vector2 pos)
        {
            this.itemModel = model;
            this.pos = pos;
        }
    }
}
