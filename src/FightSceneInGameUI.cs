/*
 * Fills the fight title label from the current fight handler when the component starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class FightSceneInGameUI : MonoBehaviour {
    Text title;
    void Awake () {
        title = transform.FindText ("Title/Text");
    }

    private void Start () {
        title.text = FightScene.instance.fightData.handler.GetFightTitle ();
    }
}
