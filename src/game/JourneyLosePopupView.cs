/*
 * Journey-mode lose popup: after the base popup opens, it sets a per-player journey result flag
 * and marks the last checkpoint as not passed.
 */
using UnityEngine;

namespace game
{
    public class JourneyLosePopupView : LosePopupView
    {
        public new static readonly string Name = typeof(JourneyLosePopupView).FullName;

        public override void OnOpen(object param)
        {
            base.OnOpen(param);

            PlayerPrefs.SetInt(DB.MainDB.playerInfoStruct.id + "journeyResult", 1);
            DB.MainDB.isNoPassLastCheckpoint = true;
        }

    }
}
