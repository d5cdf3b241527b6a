/*
 * Serializes a blacksmith request as three integers, type, equipId and numType, each written in
 * declaration order for the receiver to read back in sequence.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class BlacksmithEquipRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int type;
        public int equipId;
        public int numType;

        public BlacksmithEquipRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.type);
            netWriter.WriteVaryNum(this.equipId);
            netWriter.WriteVaryNum(this.numType);
        }
	}
}
