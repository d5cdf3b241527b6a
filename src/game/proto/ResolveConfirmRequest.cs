/*
 * Encodes bagIds as one string, whereas ReforgeConfirmRequest sends bagIds as a counted list.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ResolveConfirmRequest : BaseWriteProtocol
{
  public string bagIds;

  public ResolveConfirmRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteString16(bagIds);
  }
}
}
