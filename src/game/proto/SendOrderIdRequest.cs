/*
 * Encodes four numbers in fixed order: type, id, count and gearId. Each is written with
 * WriteVaryNum even when left at zero.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class SendOrderIdRequest : BaseWriteProtocol
{
  public int type;
  public int id;
  public int count;
  public int gearId;

  public SendOrderIdRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteVaryNum(type);
    netWriter.WriteVaryNum(id);
    netWriter.WriteVaryNum(count);
    netWriter.WriteVaryNum(gearId);
  }
}
}
