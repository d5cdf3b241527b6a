/*
 * Logs a marker line each time the component is enabled.
 */
using UnityEngine;

public class LuaFixCsTest : MonoBehaviour
{
    private void OnEnable()
    {
        Debug.Log("--------------------LuaFixCsTest CS OnEnable-----------------------");
    }
}
