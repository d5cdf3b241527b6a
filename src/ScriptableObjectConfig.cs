using UnityEngine;
using UnityEngine.U2D;


/// <summary>
/// SO配置类型
/// </summary>
public class ScriptableObjectConfig<T> : ScriptableObject
    where T : ScriptableObjectConfig<T>
{
}
