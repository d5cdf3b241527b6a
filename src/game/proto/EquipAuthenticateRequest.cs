/*
 * Serializes an authenticate request as the equipBagId string followed by an integer type; the
 * string goes first on the stream.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class EquipAuthenticateRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string equipBagId;
        public int type;

        public EquipAuthenticateRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.equipBagId);
            netWriter.WriteVaryNum(this.type);
        }
	}
}
