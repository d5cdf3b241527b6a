/*
 * Read consumes no bytes and sets nothing, because the type declares no fields.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class GetFreeRewardResponse : BaseReadProtocol
{

  public GetFreeRewardResponse() { }

  public override void Read(NetReaderStream netReader)
  { 
  }
}
}
