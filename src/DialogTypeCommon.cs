/*
 * A dialog type that adds nothing of its own; all behaviour comes from DialogTypeBase.
 */
using game.tab;
using UnityEngine;
using UnityEngine.UI;

public class DialogTypeCommon : DialogTypeBase
{
    
}
