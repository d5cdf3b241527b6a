/*
 * Holds a string extension that parses comma-separated ints, and a pointer component that raises
 * OnHover once the pointer has stayed over it longer than delayTime.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public static class TestExtends
{
    public static List<int> ToIntList(this string key, List<int> def)
    {
        var ss = key.Split(',');
        // Any element that fails int.Parse returns def rather than a partial list. "1,2,x" gives
        // def, and so does "", since Split yields one empty element.
        try
        {
            var ret = new List<int>();
            for (var i = 0; i < ss.Length; i++)
            {
                ret.Add(int.Parse(ss[i]));
            }

            return ret;
        }
        catch (Exception e)
        {
            return def;
        }
    }
}

public class TestHoverComp : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public float delayTime;
    private float curTime = 0f;
    private bool isStart;

    public string tip;

    public readonly XEvent<TestHoverComp> OnHover = new XEvent<TestHoverComp>();

    public void OnPointerEnter(PointerEventData eventData)
    {
        isStart = true;
        curTime = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (!isStart)
            return;

        curTime += Time.deltaTime;
        if (curTime > delayTime)
        {
            OnHover.Invoke(this);
            // Clearing isStart makes it fire once per entry; the pointer must leave and re-enter
            // to fire again.
            isStart = false;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        curTime = 0;
        isStart = false;
    }
}
