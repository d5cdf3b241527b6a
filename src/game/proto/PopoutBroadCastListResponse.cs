using System.Collections.Generic;
using ProtoBuf;

using com.game.vo;
using LitJson;
using proto;
using com.game.module.fight.vo;
namespace game.proto
{
	/// <summary>
	/// Pop-out entries led by a count, appended to the list made in the constructor.
	/// </summary>
	public class PopoutBroadCastListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<PopoutStruct> list;
		public PopoutBroadCastListResponse()
		{
			list = new List<PopoutStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int listLen = netReader.ReadVaryInt();
			for( int i = 0;i < listLen;i++ )
			{
				PopoutStruct tmp = new PopoutStruct();
				tmp.Read(netReader);
				list.Add(tmp);
			}
		}
	}
}
