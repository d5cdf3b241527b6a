using UnityEngine;

namespace game
{
    /// <summary>
    /// Codes for skill effect types. 14 and 17 through 19 are not used here, and 2 and 20 both mean
    /// healing, as do 8 and 21 for rage.
    /// </summary>
    public class SkillEffectConst
    {
        //效果类型
        public static int Not_Harm_Type = 0;//非伤害
        public static int Harm_Type = 1;//伤害
        public static int Add_Hp_Type = 2;//加血
        public static int Dodge_Harm_Type = 3;//闪避后承伤
        public static int Not_Hit_Type = 4;//不命中
        public static int Critical_Type = 5;//暴击
        public static int Toxic_Type = 6;//中毒
        public static int Harm_Mp_Type = 7;//魔法伤害
        public static int Add_Mp_Type = 8;//加怒气值
        public static int Suck_Blood_Type = 9;//吸血
        public static int Bounce_Type = 10;//弹射
        public static int Counter_Type = 11;//反击
        public static int Shield_Type = 12;//护盾
        public static int Ban_Hp_Regain_Type = 13;//禁止加血
        public static int Ban_Mp_Regain_Type = 15;//禁止加蓝
        public static int Revive_Type = 16;//复活
        /// <summary>
        /// This is a separate code from Add_Hp_Type (2), even though both add health. Checking for
        /// 2 alone does not catch it.
        /// </summary>
        public static int Act_Add_Hp_Type = 20;//加血
        public static int Act_Add_Mp_Type = 21;//加怒气值
    }
}
