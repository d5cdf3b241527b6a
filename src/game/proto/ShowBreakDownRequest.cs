/*
 * Serializes the string array str as a count and strings, then the ints type and equipPos.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class ShowBreakDownRequest : BaseWriteProtocol
    {
        public string[] str;
        public int type;
        public int equipPos;
        public ShowBreakDownRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            // The constructor does not create str, so it must be assigned before Write reads its
            // Length. An empty array sends 0 and then the two ints.
            int strLength = str.Length;
            netWriter.WriteVaryNum(strLength);
            for(int strIndex = 0; strIndex < strLength; strIndex++)
            {
                netWriter.WriteString16(str[strIndex]);
            }
            netWriter.WriteVaryNum(type);
            netWriter.WriteVaryNum(equipPos);
        }
    }
}
