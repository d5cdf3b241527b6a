/// <summary>
/// Wraps an id of type T, set by the constructor and publicly writable afterwards.
/// </summary>
public class Sid<T> : ISid<T>
{
    public T id { get; set; }
    public Sid(T sid)
    {
        id = sid;
    }
}
