/*
 * Serializes a lock request as an integer type, then the number of ids, then each id string.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class BlacksmithLockRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int type;
        public List<string> bagIdList;

        public BlacksmithLockRequest()
        {
            this.bagIdList = new List<string>();
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.type);
            // The count goes ahead of the ids so the reader knows how many strings to take; two
            // ids send count 2, then both strings.
            int len = this.bagIdList.Count;
            netWriter.WriteVaryNum(len);
            for (int i = 0; i < len; i++){
                netWriter.WriteString16(this.bagIdList[i]);
            }
        }
	}
}
