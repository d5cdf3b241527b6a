/*
 * Carries the list of heroes a view is showing, together with the one hero selected from it.
 */
using System.Collections.Generic;

namespace game
{
    public class HeroViewArg : object
    {
        public List<NewHeroModel> heroList;
        public NewHeroModel hero;

        public HeroViewArg(List<NewHeroModel> heroList, NewHeroModel hero)
        {
            this.heroList = heroList;
            this.hero = hero;
        }
    }
}
