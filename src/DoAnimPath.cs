using UnityEngine;
using DG.Tweening;
[AddComponentMenu("DoAnim/DoAnimPath-路径移动")]
public class DoAnimPath : DoAnimBase
{
    /// <summary>
    /// Only the settings are declared here; nothing in this class reads them.
    /// </summary>
    public bool gMove = false;
    public Vector3[] points;
}
