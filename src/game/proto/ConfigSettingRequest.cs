/*
 * Encodes five settings as five numbers, recycle1 through recycle5, in that order. Every field is
 * sent, so any field left unset goes out as its default of zero.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ConfigSettingRequest : BaseWriteProtocol
{
  public int recycle1;
  public int recycle2;
  public int recycle3;
  public int recycle4;
  public int recycle5;

  public ConfigSettingRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteVaryNum(recycle1);
    netWriter.WriteVaryNum(recycle2);
    netWriter.WriteVaryNum(recycle3);
    netWriter.WriteVaryNum(recycle4);
    netWriter.WriteVaryNum(recycle5);
  }
}
}
