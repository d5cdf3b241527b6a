/*
 * Write emits no bytes, because the request declares no fields.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class PlayerRefreshTimeRequest : BaseWriteProtocol
{

  public PlayerRefreshTimeRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
  }
}
}
