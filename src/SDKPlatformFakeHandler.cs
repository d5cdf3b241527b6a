/*
 * Empty behaviour component whose Start and Update do nothing.
 */
using game;
using UnityEngine;
using UnityEngine.UI;

public class SdkPlatformFakeHandler : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
