/*
 * Declares an Animator state behaviour that overrides no callbacks.
 */
using UnityEngine;

public class MixerAnimState : StateMachineBehaviour
{
}
