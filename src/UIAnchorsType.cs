/*
 * Holds shared anchor presets: x and y give one corner and z and w the other, in 0 to 1 of the
 * parent.
 */
using UnityEngine;

public static class UIAnchorsType
{
    /// <summary>
    /// The first word names the horizontal place and the second the vertical place; Left is 0,
    /// Center 0.5 and Right 1 on x.
    /// </summary>
    public static Vector4 LeftTop = new Vector4(0, 1, 0, 1);
    public static Vector4 LeftMiddle = new Vector4(0, 0.5f, 0, 0.5f);
    public static Vector4 LeftBottom = new Vector4(0, 0, 0, 0);
    /// <summary>
    /// Stretch spans 0 to 1 on that axis; for example, LeftStretch keeps x at 0 and runs y from 0
    /// to 1.
    /// </summary>
    public static Vector4 LeftStretch = new Vector4(0, 0, 0, 1);

    public static Vector4 CenterTop = new Vector4(0.5f, 1, 0.5f, 1);
    public static Vector4 CenterMiddle = new Vector4(0.5f, 0.5f, 0.5f, 0.5f);
    public static Vector4 CenterBottom = new Vector4(0.5f, 0, 0.5f, 0);
    public static Vector4 CenterStretch = new Vector4(0.5f, 0, 0.5f, 1);

    public static Vector4 RightTop = new Vector4(1, 1, 1, 1);
    public static Vector4 RightMiddle = new Vector4(1, 0.5f, 1, 0.5f);
    public static Vector4 RightBottom = new Vector4(1, 0, 1, 0);
    public static Vector4 RightStretch = new Vector4(1, 0, 1, 1);

    public static Vector4 StretchTop = new Vector4(0, 1, 1, 1);
    public static Vector4 StretchMiddle = new Vector4(0, 0.5f, 1, 0.5f);
    public static Vector4 StretchBottom = new Vector4(0, 0, 1, 0);
    public static Vector4 StretchStretch = new Vector4(0, 0, 1, 1);

}
