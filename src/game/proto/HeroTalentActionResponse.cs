/*
 * Decodes talent, heroUpId, a count-prefixed list of HeroTalentNodeStruct entries, then a basic
 * and a fight attribute block.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class HeroTalentActionResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int talent;
		public string heroUpId;
		public List<HeroTalentNodeStruct> talents;
		public BasicAttributeStruct basicStruct;
		public FightAttributeStruct fightStrcut;
		public HeroTalentActionResponse()
		{
			talents = new List<HeroTalentNodeStruct>();
			basicStruct = new BasicAttributeStruct();
			fightStrcut = new FightAttributeStruct();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			talent = netReader.ReadVaryInt();
			heroUpId = netReader.ReadString16();
			int talentsLen = netReader.ReadVaryInt();
			for( int i = 0;i < talentsLen;i++ )
			{
				HeroTalentNodeStruct tmp = new HeroTalentNodeStruct();
				tmp.Read(netReader);
				talents.Add(tmp);
			}
			// Both attribute structs are created once in the constructor and refill themselves
			// here; they are read only after the whole talent list, so the order of these steps
			// must match the wire.
			basicStruct.Read(netReader);
			fightStrcut.Read(netReader);
		}
	}
}
