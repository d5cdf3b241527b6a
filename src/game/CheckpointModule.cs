/*
 * Module bound to CheckpointDB whose Init does no setup of its own.
 */
using FairyGUI;
using game.constant;
using game.tab;
using Script.core.fairy;
using UnityEngine;

namespace game
{
	public class CheckpointModule : FairyBaseModule<CheckpointDB>
	{
		public override void Init()
		{
            
		}
	}
}
