/*
 * Creates a GGraph at the given position and size, drawn as a black rectangle whose fill and
 * 1-pixel outline share the given alpha.
 */
using FairyGUI;
using UnityEngine;

namespace Script.core.fairy
{
public class FairyDisplayUitls
{
    public static GGraph CreateGGraph(float alpha, int x, int y, float wide, float height)
    {
        var shape = new GGraph();
        shape.SetSize(wide, height);
        shape.SetXY(x, y);
        shape.DrawRect(wide, height, 1, new Color(0f, 0f, 0f, alpha), new Color(0f, 0f, 0f, alpha));
        return shape;
    }


}




}
