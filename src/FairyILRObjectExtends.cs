using FairyGUI;

/// <summary>
/// Casts of FairyGUI objects (and of the object data they carry) through FairyILRObject, so a
/// collected component comes back as its registered instance.
/// </summary>
public static class FairyILRObjectExtends
{
    /// <summary>
    /// Null when o is not a T.
    /// </summary>
    public static T Cast<T>(this object o) where T : class
    {
        return FairyILRObject.Cast<T>(o);
    }

    public static T As<T>(this object o) where T : class
    {
        return FairyILRObject.Cast<T>(o);
    }

    /// <summary>
    /// Throws InvalidCastException when a non-null o is not a T.
    /// </summary>
    public static T FCast<T>(this object o) where T : class
    {
        if (o == null)
            return null;
        return (T)FairyILRObject.Cast<object>(o);
    }
}
