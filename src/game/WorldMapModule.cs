/*
 * World map module over MapDB; its Init does nothing.
 */
using com.fentavan.mvc;
using Script.core.fairy;

namespace game
{
	public class WorldMapModule : FairyBaseModule<MapDB>
	{
		public override void Init()
		{
			
		}
	}
}
