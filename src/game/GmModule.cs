/*
 * Empty module typed on GmDB; all of its behaviour comes from FairyBaseModule.
 */
using Script.core.fairy;

namespace game
{
    public class GmModule : FairyBaseModule<GmDB>
    {
    }
}
