/*
 * Reuses instances of T through a FIFO queue of idle objects. When hasStatus is true, objects
 * implementing IActivate or IPassivate are notified as they leave or enter the queue. Clear and
 * Dispose only drop the queued references and do not dispose the objects.
 */
using com.fentavan.lang;
using System;
using System.Collections.Generic;

namespace com.fentavan.pool
{
    public class Pool<T>:IPool<T>,IDispose
    {
        private readonly int maxIdle;
        private readonly Queue<T> idles;
        private readonly bool hasStatus;

        public Pool(int maxIdle=20,bool hasStatus=false)
        {
            this.maxIdle = maxIdle;
            this.hasStatus = hasStatus;
            idles = new Queue<T>();
        }

        /// <summary>
        /// With an empty queue a new instance is built through T's public parameterless constructor
        /// and is not activated; only reused objects get Activate.
        /// </summary>
        public T Create()
        {
            if(idles.Count==0)return Activator.CreateInstance<T>();
            T obj = idles.Dequeue();
            if (hasStatus)
            {
                IActivate activate;
                if((activate=obj as IActivate)!=null){ activate.Activate(); }
            }
            return obj;
        }

        /// <summary>
        /// The object is dropped and disposed only once the queue already holds more than maxIdle.
        /// With the default of 20, the queue can grow to 21, while IsFull reports true from 20.
        /// </summary>
        public void Release(T obj)
        {
            if(idles.Count > maxIdle)
            {
                IDisposable dispose;
                if((dispose= obj as IDisposable) != null) { dispose.Dispose(); }
                return;
            }
            if (hasStatus)
            {
                IPassivate passivate;
                if((passivate= obj as IPassivate) != null) { passivate.Passivate(); }
            }
            idles.Enqueue(obj);
        }

        public int GetNumIdle() { return idles.Count; }

        public void Clear() { idles.Clear(); }

        public bool IsFull() { return idles.Count >= maxIdle; }

        public void Dispose(Object o=null)
        {
            idles.Clear();
        }
    }
}
