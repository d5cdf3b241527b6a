/*
 * Encodes a single id number with WriteVaryNum; it is the request's only field.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class GetSumRechargeRewardRequest : BaseWriteProtocol
{
  public int id;

  public GetSumRechargeRewardRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteVaryNum(id);
  }
}
}
