/*
 * Serializes a break-down request: the id string, a count-prefixed array of strings, then the type
 * and equipPos integers.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class EquipBreakDownRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string id;
        public string[] str;
        public int type;
        public int equipPos;

        public EquipBreakDownRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.id);
            // str must be assigned before Write since its Length sets the count; an array of three
            // sends 3 then three strings.
            int str_len = str.Length;
            netWriter.WriteVaryNum(str_len);
            for (int i = 0; i < str_len; i ++){
                netWriter.WriteString16(this.str[i]);
            }
            netWriter.WriteVaryNum(this.type);
            netWriter.WriteVaryNum(this.equipPos);
        }
	}
}
