/*
 * Deserializes a response made of three scalar ints followed by two length-prefixed int arrays.
 * The fields are read strictly in the order the sender wrote them, because the stream is consumed
 * in sequence.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortGetPositionResponse : BaseReadProtocol
    {
        public int positionId;
        public int warPower;
        public int isRobot;
        public int[] defendPosition;
        public int[] defendAptitude;
        public EscortGetPositionResponse()
        {
        }
        public override void Read(NetReaderStream netReader)
        {
            positionId = netReader.ReadVaryInt();
            warPower = netReader.ReadVaryInt();
            isRobot = netReader.ReadVaryInt();
            // Each array comes after its element count, so a count of 3 reads three more ints. A
            // count of 0 gives an empty array, not null, and each Read allocates new arrays.
            int defendPositionLength = netReader.ReadVaryInt();
            defendPosition = new int[defendPositionLength];
            for(int defendPositionIndex = 0; defendPositionIndex < defendPositionLength; defendPositionIndex++)
            {
                defendPosition[defendPositionIndex] = netReader.ReadVaryInt();
            }
            int defendAptitudeLength = netReader.ReadVaryInt();
            defendAptitude = new int[defendAptitudeLength];
            for(int defendAptitudeIndex = 0; defendAptitudeIndex < defendAptitudeLength; defendAptitudeIndex++)
            {
                defendAptitude[defendAptitudeIndex] = netReader.ReadVaryInt();
            }
        }
    }
}
