/*
 * Decodes a count-prefixed list of ResourceEctypeStruct entries into infoList.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetResourceEctypeInfoResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public List<ResourceEctypeStruct> infoList;

        public GetResourceEctypeInfoResponse()
        {
            this.infoList = new List<ResourceEctypeStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            // The whole body is this count plus the entries; zero gives an empty list and reads
            // nothing more.
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                ResourceEctypeStruct struct_ = new ResourceEctypeStruct();
                struct_.Read(netReader);
                this.infoList.Add(struct_);
            }
        }
	}
}
