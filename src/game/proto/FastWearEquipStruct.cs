/*
 * Wraps a single HeroEquipStruct, adds no fields of its own and passes the whole read on to it.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 快速装备
	public class FastWearEquipStruct : BaseReadProtocol
	{
		public HeroEquipStruct heroEquipStruct;
		public FastWearEquipStruct()
		{
			heroEquipStruct = new HeroEquipStruct();
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			heroEquipStruct.Read(netReader);
		}
	}
}
