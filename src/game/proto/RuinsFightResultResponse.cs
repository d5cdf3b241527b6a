/*
 * Decodes sceneId and teamIndex, then lets the FightStruct created in the constructor read the
 * remaining fight data into fightResult from the same reader.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class RuinsFightResultResponse : BaseReadProtocol
{
  public int sceneId;
  public int teamIndex;
  public FightStruct fightResult;

  public RuinsFightResultResponse() 
  { 
    fightResult = new FightStruct();
  }

  public override void Read(NetReaderStream netReader)
  { 
    sceneId = netReader.ReadVaryInt();
    teamIndex = netReader.ReadVaryInt();
    fightResult.Read(netReader);
  }
}
}
