/*
 * Maps equipment attribute kinds to integer ids, mostly between 201 and 228, and numbers the six
 * equipment slots 1 through 6.
 */
namespace Script.game.constant
{
    public class EquipConst
    {
        public EquipConst()
        {
        }

        public static int Blood_Id = 201;
        /// <summary>
        /// At 600, this id lies outside the 201 to 303 band used by every other attribute id.
        /// </summary>
        public static int Current_Blood_Id = 600;
        public static int Atk_Id = 202;
        public static int Dc_Id = 204;
        public static int MAtk_Id = 206;
        public static int Mdc_Id = 208;
        /// <summary>
        /// Bonus ids are not a fixed offset from their base ids: Atk 202 pairs with 203 and MAtk
        /// 206 with 207, but Blood 201 pairs with 301, Dc 204 with 302 and Mdc 208 with 303.
        /// </summary>
        public static int Blood_Bonus_Id = 301;
        public static int Atk_Bonus_Id = 203;
        public static int MAtk_Bonus_Id = 207;
        public static int Dc_Bonus_Id = 302;
        public static int Mdc_Bonus_Id = 303;
        public static int Critical_Id = 211;
        public static int Resist_Critical_Id = 212;
        public static int Critical_Multiple = 219;
        public static int Counter_Id = 213;
        public static int Counter_Multiple = 220;
        public static int Hit_Id = 216;
        public static int Dodge_Id = 215;
        public static int Suck_Blood_Id = 217;
        public static int Harm_Minus = 224;
        public static int Anger_Reply = 225;
        public static int Cure_Effect = 221;
        public static int Neglect_Adc = 227;
        public static int Neglect_Mdc = 228;
        public static int Harm_Rebound = 222;
        public static int speed_Id = 226;
        public static int Hot_Id = 218;
        public static int Free_Harm_Dc_Id = 205;
        public static int Free_Harm_Mdc_Id = 209;
        public static int Neglect_Dc_Id = 210;
        public static int Critical_Harm_Rate_Id = 219;

        /// <summary>
        /// Unlike the attribute ids above, the slot values are static readonly, so they cannot be
        /// reassigned after type initialization.
        /// </summary>
        public static readonly int weapon = 1;
        public static readonly int clothes = 2;
        public static readonly int trousers = 3;
        public static readonly int necklace = 4;
        public static readonly int ring = 5;
        public static readonly int shoes = 6;
    }
}
