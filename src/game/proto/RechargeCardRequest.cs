/*
 * Encodes the string oid followed by the number type. RechargeCardResponse also carries a type and
 * an oid.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class RechargeCardRequest : BaseWriteProtocol
{
  public string oid;
  public int type;

  public RechargeCardRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteString16(oid);
    netWriter.WriteVaryNum(type);
  }
}
}
