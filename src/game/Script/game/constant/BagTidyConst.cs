/*
 * Fixed string keys for the equipment tidy settings: position, qualities, levels, enhancement
 * levels, suit, and the main and two added attribute ids.
 */
using UnityEngine;

namespace Game.Script.game.constant
{
    public class BagTidyConst
    {
        /// <summary>
        /// The fields are static readonly, so each key is set once when the type initializes and
        /// cannot be reassigned.
        /// </summary>
        public static readonly string equipTidyPos = "equipTidyPos";
        public static readonly string equipTidyQualitys = "equipTidyQualitys";
        public static readonly string equipTidyLvs = "equipTidyLvs";
        public static readonly string equipTidyIntensifyLvs = "equipTidyIntensifyLvs";
        public static readonly string equipTidySuit = "equipTidySuit";
        public static readonly string equipTidyMainAttrId = "equipTidyMainAttrId";
        public static readonly string equipTidyAddAttrId1 = "equipTidyAddAttrId1";
        public static readonly string equipTidyAddAttrId2 = "equipTidyaddAttrId2";
        
        
    }
}
