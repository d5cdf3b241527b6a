/*
 * Decodes four ints in fixed order, count, payId, rechargeSum and todayRechargeSum, each with
 * ReadVaryInt. Reordering the reads would swap values between fields.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class RechargeResultResponse : BaseReadProtocol
{
  public int count;
  public int payId;
  public int rechargeSum;
  public int todayRechargeSum;

  public RechargeResultResponse() { }

  public override void Read(NetReaderStream netReader)
  { 
    count = netReader.ReadVaryInt();
    payId = netReader.ReadVaryInt();
    rechargeSum = netReader.ReadVaryInt();
    todayRechargeSum = netReader.ReadVaryInt();
  }
}
}
