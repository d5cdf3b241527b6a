/*
 * Bundles the hero, the chosen talent point index and that hero's talent config that
 * TalentTipsView receives as its open parameter.
 */
using game.tab;

namespace game
{
    public class TalentSelectData
    {
        public NewHeroModel hero;
        public int selectPoint;
        public XqTalentBean talentBean;

        public TalentSelectData(NewHeroModel hero, int selectPoint, XqTalentBean talentBean)
        {
            this.hero = hero;
            this.selectPoint = selectPoint;
            this.talentBean = talentBean;
        }
    }
}
