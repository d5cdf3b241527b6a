/*
 * Decodes the oid string, then payId as an int. RechargeCardRequest sends an oid string of the
 * same kind.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class SendOrderIdResponse : BaseReadProtocol
{
  public string oid;
  public int payId;

  public SendOrderIdResponse() { }

  public override void Read(NetReaderStream netReader)
  { 
    oid = netReader.ReadString16();
    payId = netReader.ReadVaryInt();
  }
}
}
