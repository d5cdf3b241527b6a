/*
 * Pairs one hero relation table row with two public integer status flags.
 */
using game.tab;

namespace game.model
{
    public class HeroFetterModel
    {
        public HeroRelationBean currentData;
        public int isCanActivate;
        public int isActivate;
    }
}
