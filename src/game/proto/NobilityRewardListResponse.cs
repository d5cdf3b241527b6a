/*
 * Decodes a count-prefixed list of NobilityStruct entries, each reading itself from the shared
 * reader and appended to the list made in the constructor.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class NobilityRewardListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<NobilityStruct> list;
		public NobilityRewardListResponse()
		{
			list = new List<NobilityStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int listLen = netReader.ReadVaryInt();
			for( int i = 0;i < listLen;i++ )
			{
				NobilityStruct tmp = new NobilityStruct();
				tmp.Read(netReader);
				list.Add(tmp);
			}
		}
	}
}
