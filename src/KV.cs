    /// <summary>
    /// Holds one key of type T and one value of type V, both publicly writable.
    /// </summary>
    public class KV<T, V>
    {
        public T key;
        public V value;
    }
