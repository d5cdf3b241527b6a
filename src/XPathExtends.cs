/*
 * Looks up one attribute of type T on a Type, or null.
 */
using System;
using UnityEngine;


public static class XPathExtends
{
    public static T GetAttribute<T>(this Type t) where T : Attribute
    {
        return (T)Attribute.GetCustomAttribute(t, typeof(T));
    }
}
