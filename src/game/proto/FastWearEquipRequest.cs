/*
 * Serializes a wear request as the heroUpUid string, then the length of bagIdArray and each of its
 * strings.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class FastWearEquipRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string heroUpUid;
        public string[] bagIdArray;

        public FastWearEquipRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.heroUpUid);
            // bagIdArray must be set before Write; its Length becomes the count the reader loops
            // on.
            int len = this.bagIdArray.Length;
            netWriter.WriteVaryNum(len);
            for (int i = 0; i < len; i++){
                netWriter.WriteString16(this.bagIdArray[i]);
            }
        }
	}
}
