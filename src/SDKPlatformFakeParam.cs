/*
 * Empty behaviour component whose Start and Update do nothing.
 */
using game;
using UnityEngine;
using UnityEngine.UI;

public class SdkPlatformFakeParam : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
