/*
 * Builds one item view from four possible sources: a bag entry, a reset entry, a bag push, or a
 * bare table id and count. Each source is turned into a BagItemStruct, and the item config row is
 * resolved from its item id.
 */
using game.proto;
using game.tab;

namespace game.model
{
    /// <summary>
    /// 物品数据
    /// </summary>
    public class ItemModel
    {
        /// <summary>
        /// 表格数据
        /// </summary>
        public readonly ItemBean ItemConfig;

        /// <summary>
        /// 网络数据
        /// </summary>
        public readonly BagItemStruct serverData;

        public ItemModel(BagItemStruct Data)
        {
            ItemConfig = TableManager.GetItemData(Data.itemId);
            // The bag entry object is kept as given rather than rebuilt.
            serverData = Data;
        }

        public ItemModel(ResetItemStruct Data)
        {
            ItemConfig = TableManager.GetItemData(Data.id);
            // The reset entry's id serves as the item id, and the bag id is filled with a fixed
            // literal.
            serverData = new BagItemStruct
            {
                id = "xxx",
                itemId = Data.id,
                itemAmount = Data.num,
            };
        }

        public ItemModel(PushPlayerBagResponse Data)
        {
            ItemConfig = TableManager.GetItemData(Data.itemId);
            serverData = new BagItemStruct
            {
                id = Data.bagUid,
                itemId = Data.itemId,
                itemAmount = Data.amount,
            };
        }

        public ItemModel(int tid, int count)
        {
            ItemConfig = TableManager.GetItemData(tid);
            serverData = new BagItemStruct
            {
                id = "", 
                itemId = tid,
                itemAmount = count,
            };
        }

        public string showTip()
        {
            return "";
        }
    }
}
