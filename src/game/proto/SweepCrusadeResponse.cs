/*
 * Decodes a sweep result: two integers, then a count-prefixed ItemStruct list and a count-prefixed
 * HeroExpInfoStruct list read one after the other.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class SweepCrusadeResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int playerExp; //玩家剩余的经验
        public int itemCount;
        public List<ItemStruct> itemList; //物品
        public List<HeroExpInfoStruct> heroList; //英雄状态

        public SweepCrusadeResponse()
        {
            this.itemList = new List<ItemStruct>();
            this.heroList = new List<HeroExpInfoStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.playerExp = netReader.ReadVaryInt();
            // itemCount is read as its own field; the item loop below runs on a separate count
            // read after it.
            this.itemCount = netReader.ReadVaryInt();
            { //物品
                // Each list sits in its own block so both can use len and i; the item block must
                // finish before the hero count is read.
                int len = netReader.ReadVaryInt();
                for (int i = 0; i < len; i++){
                    ItemStruct struct_ = new ItemStruct();
                    struct_.Read(netReader);
                    this.itemList.Add(struct_);
                }
            }
            { //英雄状态
                int len = netReader.ReadVaryInt();
                for (int i = 0; i < len; i++){
                    HeroExpInfoStruct struct_ = new HeroExpInfoStruct();
                    struct_.Read(netReader);
                    this.heroList.Add(struct_);
                }
            }
        }
	}
}
