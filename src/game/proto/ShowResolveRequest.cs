/*
 * Encodes bagIds as a single string, as ResolveConfirmRequest does.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ShowResolveRequest : BaseWriteProtocol
{
  public string bagIds;

  public ShowResolveRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteString16(bagIds);
  }
}
}
