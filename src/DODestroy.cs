/*
 * Destroys this GameObject delay seconds after it is enabled. The timer is scheduled again on
 * every enable.
 */
using UnityEngine;

public class DODestroy : MonoBehaviour
{
    public float delay;
    private float startTime;
    public bool cancelOnDisable;

    private void OnEnable()
    {
        Invoke("Des", delay);
    }

    private void OnDisable()
    {
       
        // When cancelOnDisable is set, disabling the object cancels the pending destroy.
        if (cancelOnDisable)
        {
            CancelInvoke("Des");
        }
    }


    void Des()
    {
        Destroy(gameObject);
    }
}
