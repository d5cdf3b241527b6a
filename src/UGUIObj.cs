/*
 * Passes 1 to UIManager's PendingFGUI on enable and -1 on disable.
 */
using UnityEngine;

public class UGUIObj : MonoBehaviour
{
    void OnEnable()
    {
        UIManager.instance.PendingFGUI(1);
    }

    void OnDisable()
    {
        UIManager.instance.PendingFGUI(-1);
    }
}
