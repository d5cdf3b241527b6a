/*
 * Decodes a count-prefixed list of HeroTalentNodeStruct entries, each reading itself from the
 * shared reader and appended to the list made in the constructor.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class HeroTalentTreeResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<HeroTalentNodeStruct> talents;
		public HeroTalentTreeResponse()
		{
			talents = new List<HeroTalentNodeStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int talentsLen = netReader.ReadVaryInt();
			for( int i = 0;i < talentsLen;i++ )
			{
				HeroTalentNodeStruct tmp = new HeroTalentNodeStruct();
				tmp.Read(netReader);
				talents.Add(tmp);
			}
		}
	}
}
