/*
 * Serializes a query of the heroBagId string followed by a count-prefixed list of equipment id
 * strings.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetWarPowerByEquipRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string heroBagId;
        public List<string> equipBagIds;

        public GetWarPowerByEquipRequest()
        {
            // The list starts empty so Write works even if the caller adds nothing, sending a
            // count of zero.
            this.equipBagIds = new List<string>();
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.heroBagId);
            int len = this.equipBagIds.Count;
            netWriter.WriteVaryNum(len);
            for (int i = 0; i < len; i++){
                netWriter.WriteString16(this.equipBagIds[i]);
            }
        }
	}
}
