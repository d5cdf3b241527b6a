/*
 * Decodes a reply of result and isNew integers, a HeroInfoStruct filled in place, then two more
 * integers.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class OpenBoxHeroResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int result;
        public int isNew;
        public HeroInfoStruct heroInfoStruct; //英雄属性
        public int intimacyDiff; //好感度变化
        public int itemAmount;

        public OpenBoxHeroResponse()
        {
            // Created here because Read calls Read on the existing instance instead of assigning a
            // new one.
            this.heroInfoStruct = new HeroInfoStruct();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.result = netReader.ReadVaryInt();
            this.isNew = netReader.ReadVaryInt();
            this.heroInfoStruct.Read(netReader);
            this.intimacyDiff = netReader.ReadVaryInt();
            this.itemAmount = netReader.ReadVaryInt();
        }
	}
}
