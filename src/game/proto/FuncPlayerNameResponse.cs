/*
 * Decodes a count-prefixed list of GoldJurisdictionHeroStruct entries, each reading its own fields
 * from the shared reader.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class FuncPlayerNameResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<GoldJurisdictionHeroStruct> list;
		public FuncPlayerNameResponse()
		{
			list = new List<GoldJurisdictionHeroStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// Entries append to the constructor's list, which is empty only before the first Read.
			int listLen = netReader.ReadVaryInt();
			for( int i = 0;i < listLen;i++ )
			{
				GoldJurisdictionHeroStruct tmp = new GoldJurisdictionHeroStruct();
				tmp.Read(netReader);
				list.Add(tmp);
			}
		}
	}
}
