/*
 * Starts the game by cloning the "Main/MainGameStarter" prefab from Resources.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class MainGameStarter
{
	internal void GameStart()
	{
        GameObject.Instantiate(Resources.Load<GameObject>("Main/MainGameStarter"));
	}
}
