/*
 * Decodes a message holding only result, one int read with ReadVaryInt.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ReforgeConfirmResponse : BaseReadProtocol
{
  public int result;

  public ReforgeConfirmResponse() { }

  public override void Read(NetReaderStream netReader)
  { 
    result = netReader.ReadVaryInt();
  }
}
}
