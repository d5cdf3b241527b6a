/*
 * Fight callbacks: one receives an int win value, the other a FightRole.
 */
namespace game.fight
{
	public delegate void FightComplete(int win);
	public delegate void MoveComplete(game.fight.role.FightRole fightRole);
}
