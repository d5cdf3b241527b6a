/*
 * Listens for the S_PushCongratulation server command and opens CongratulationGetIconDoubleView
 * with the response's list as its open parameter, which that view renders in OnOpen.
 */
using Script.core.fairy;
using game.constant;
using game.proto;
using com.fentavan.mvc;
using Newtonsoft.Json;
using game.ui.Tips;
using com.fentavan;

namespace game
{
    public class CongratulationGetIconMoudle : FairyBaseModule<object>
    {
        public override void Init()
        {
            onCmd(CmdConst.S_PushCongratulation, S_PushCongratulation);
        }
        private void S_PushCongratulation(object data)
        {
            PushCongratulationResponse response = data as PushCongratulationResponse;
            Mvc.Open(CongratulationGetIconDoubleView.Name, response.list);
        }
    }
}
