/*
 * Decodes two on/off audio switches, music first and then sound effects, each read with
 * ReadVaryInt.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 玩家游戏设置
	public class GameSettingStruct : BaseReadProtocol
	{
		public int music; // 背景音乐 0 =关闭 1= 开启
		public int soundEffects; // 音效 0 =关闭 1= 开启
		public GameSettingStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			music = netReader.ReadVaryInt();
			soundEffects = netReader.ReadVaryInt();
		}
	}
}
