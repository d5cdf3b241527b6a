/// <summary>
/// Lazily creates one T per closed type on the first access to instance. Double-checked locking on
/// syslock makes concurrent first readers get the same object.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T _instance = default(T);
    private static readonly object syslock = new object();

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                lock (syslock)
                {
                    if (_instance == null)
                    {
                        _instance = System.Activator.CreateInstance<T>();
                    }
                }
            }
            return _instance;
        }
    }
}
