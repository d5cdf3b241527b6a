/*
 * Decodes a reply of one id string followed by a FightAttributeStruct, which is constructed
 * beforehand so Read can fill it in place.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class DisboardHeroEquipResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public string heroEquipId;
        public FightAttributeStruct fightStrcut;

        public DisboardHeroEquipResponse()
        {
            this.fightStrcut = new FightAttributeStruct();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.heroEquipId = netReader.ReadString16();
            this.fightStrcut.Read(netReader);
        }
	}
}
