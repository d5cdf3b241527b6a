/*
 * Decodes sceneId and win, then hands the reader to the FightStruct made in the constructor, which
 * decodes the rest into fightResult.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class RuinsFightResponse : BaseReadProtocol
{
  public int sceneId;
  public int win;
  public FightStruct fightResult;

  public RuinsFightResponse() 
  { 
    fightResult = new FightStruct();
  }

  public override void Read(NetReaderStream netReader)
  { 
    sceneId = netReader.ReadVaryInt();
    win = netReader.ReadVaryInt();
    fightResult.Read(netReader);
  }
}
}
