/*
 * Holds one buff's table row together with its lastBout value.
 */
using game.tab;

namespace game.fight.model {
    public class BuffModel {
        /// <summary>
        /// 最后一次稍等生效回合，先来先生效
        /// </summary>
        public int lastBout;

        public SkillBufferBean buffBean;
    }
}
