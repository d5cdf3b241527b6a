using UnityEngine;



/// <summary>
/// 动画界面预设生产
/// </summary>
public class DoProvider : MonoBehaviour
{

    /// <summary>
    /// 创建特效
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public virtual GameObject CreateEffect(string path, Transform parent)
    {
        return null;
    }

    /// <summary>
    /// By default this destroys go instead of reusing it, and effectName is not used.
    /// </summary>
    public virtual void BackEffect(string effectName, GameObject go)
    {
        Destroy(go);
    }

}
