using System.Collections.Generic;

/// <summary>
/// Word tips of the hit statuses the server sends (HarmStruct.status: 0 失败 1 命中 2 未命中 3 暴击
/// 4 免疫 5 反击 6 格挡 7 吸血 8 抵抗); a code without a word shows no tip.
/// </summary>
public static class BuffStatusConst
{
    public class State
    {
        public int status;
        public string wordTip;

        public State(int status, string wordTip)
        {
            this.status = status;
            this.wordTip = wordTip;
        }
    }

    static Dictionary<int, State> states = new Dictionary<int, State>()
    {
        [0] = new State(0, "失败"),
        [1] = new State(1, "命中"),
        [2] = new State(2, "未命中"),
        [3] = new State(3, "暴击"),
        [4] = new State(4, "免疫"),
        [5] = new State(5, "反击"),
        [6] = new State(6, "格挡"),
        [7] = new State(7, "吸血"),
        [8] = new State(8, "抵抗"),
    };

    public static State GetState(int status)
    {
        State state;
        if (states.TryGetValue(status, out state))
            return state;
        return new State(status, "");
    }
}
