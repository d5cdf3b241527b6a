using UnityEngine;
using XLua;

/// <summary>
/// Empty component with no per-frame or startup behaviour of its own.
/// </summary>
public class Interfaces : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

}
