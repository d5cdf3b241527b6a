/*
 * Decodes a lock reply: the haveLock integer, then a count, then that many id strings appended to
 * bagIdList.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class BlacksmithLockResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int haveLock;
        public List<string> bagIdList;

        /// <summary>
        /// bagIdList starts empty because Read only appends, so each new instance holds only the
        /// ids of the message it read.
        /// </summary>
        public BlacksmithLockResponse()
        {
            this.bagIdList = new List<string>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.haveLock = netReader.ReadVaryInt();
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                string uuid = netReader.ReadString16();
                this.bagIdList.Add(uuid);
            }
        }
	}
}
