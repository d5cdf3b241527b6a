using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 序列帧
/// </summary>
[AddComponentMenu("DoAnim/DoAnimSpriteAnim-序列帧")]
public class DoAnimSpriteAnim : DoBase
{
    /// <summary>
    /// 序列帧播放间隔
    /// </summary>
    public float timeDelta;

    /// <summary>
    /// 序列帧
    /// </summary>
    public List<Sprite> sprites;

    /// <summary>
    /// 当前下标
    /// </summary>
    private int index = 0;

    /// <summary>
    /// 图片组件
    /// </summary>
    private Image img;
    //// Awake is called when the script instance is being loaded.
    protected override void Awake()
    {
        // img is fetched before base.Awake, because base.Awake may start playback when playMode is
        // Awake.
        img = GetComponent<Image>();
        base.Awake();
    }

    protected override IEnumerator DoNow()
    {
        // Each play restarts from the first frame.
        index = 0;
        while (gameObject.activeInHierarchy)
        {
            // The frame advances every timeDelta seconds, and the loop ends once the object is
            // inactive in the hierarchy.
            yield return new WaitForSeconds(timeDelta);
            index += 1;
            // This wraps to the first frame, which needs sprites to hold at least one entry.
            // Example: with 4 sprites the order is 1, 2, 3, 0.
            index %= sprites.Count;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The sprite is reassigned every frame from index, so frame changes show up without
        // waiting for the coroutine.
        img.sprite = sprites[index];
    }
}
