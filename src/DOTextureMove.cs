/*
 * Tweens a Vector2 from (0,0) to (0,1) over duration and writes each step into the sharedMaterial
 * of this object's Renderer. Because the material is shared, every renderer using it changes. If
 * comp is unassigned, null is returned.
 */
using DG.Tweening;
using UnityEngine;

public class DOTextureMove : DOAnmBase
{
    public Component comp;

    public override Tweener DODetail()
    {
        if (comp == null)
        {
            return null;
        }

        var render = GetComponent<Renderer>();

        return DoTweenExtends.DOV2(Vector2.zero, v2 => { render.sharedMaterial.SetVector("", v2); }, new Vector2(0, 1),
            duration);
    }
}
