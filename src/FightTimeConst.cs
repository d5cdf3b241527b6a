using System.Collections.Generic;

/// <summary>
/// Time scale of each fight speed step. The step index is what the speed button shows ("X1", "X2");
/// step 0 is the unsaved start and plays at normal speed.
/// </summary>
public static class FightTimeConst
{
    public static List<float> GameSpeedBet = new List<float>() { 1f, 1f, 2f };

    public static float GetGameSpeedBet(int speed)
    {
        return GameSpeedBet[speed];
    }
}
