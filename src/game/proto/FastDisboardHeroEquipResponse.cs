/*
 * Decodes a reply of the heroUpUid string then a FightAttributeStruct, which the constructor
 * creates so Read can fill it in place.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class FastDisboardHeroEquipResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public string heroUpUid;
        public FightAttributeStruct fightStrcut;

        public FastDisboardHeroEquipResponse()
        {
            this.fightStrcut = new FightAttributeStruct();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.heroUpUid = netReader.ReadString16();
            this.fightStrcut.Read(netReader);
        }
	}
}
