/*
 * On Awake, gives the texture to each child SpriteRenderer whose object is named rendererName. The
 * path is built from pathBefore, the object's name without "(Clone)", and fileFormat.
 */
using UnityEngine;

public class EffectAnimHeroPaint : MonoBehaviour
{
    public string rendererName  = "Logo";
    public string pathBefore    = "textures/HeroPaint";
    public string fileFormat    = ".png";

    private void Awake()
    {
        SpriteRenderer[] spriteRenderers = GetComponentsInChildren<SpriteRenderer>();
        foreach (var spriteRenderer in spriteRenderers)
        {
            if(spriteRenderer.gameObject.name == rendererName)
            {
                // With the default fields, an object named "Hero01(Clone)" gives
                // "textures/HeroPaint/Hero01.png".
                spriteRenderer.SetTexture(pathBefore + "/"+ gameObject.name.Replace("(Clone)", "") + fileFormat);
            }
        }
    }
}
