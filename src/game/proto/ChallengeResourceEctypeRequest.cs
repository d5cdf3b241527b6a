/*
 * Serializes a challenge request as two integers, ectypeId then roomPassId, written in that order
 * for the peer to decode.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class ChallengeResourceEctypeRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int ectypeId;
        public int roomPassId;

        public ChallengeResourceEctypeRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.ectypeId);
            netWriter.WriteVaryNum(this.roomPassId);
        }
	}
}
