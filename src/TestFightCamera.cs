/*
 * Adds nothing to CameraCtrl2D; the test scene attaches it to FightCamera.
 */
using UnityEngine;

public class TestFightCamera : CameraCtrl2D
{
}
