using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    /// <summary>
    /// Hands the whole message body to FightResultStruct, which is created in the constructor and
    /// filled in place by Read.
    /// </summary>
    public class ShowJourneyBattleResponse : BaseReadProtocol
    {
        public FightResultStruct result;

        public ShowJourneyBattleResponse()
        {
            result = new FightResultStruct();
        }

        public override void Read(NetReaderStream netReader)
        {
            result.Read(netReader);
        }
    }
}
