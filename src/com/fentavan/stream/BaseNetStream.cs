/*
 * Base for network streams over a MemoryStream. A null buffer gives an empty growable stream;
 * otherwise the stream reads the given array without resizing it.
 */
using System.IO;

namespace com.fentavan.stream
{
    public abstract class BaseNetStream
    {
        protected readonly MemoryStream stream;

        protected BaseNetStream(byte[] buffer)
        {
            if (buffer == null) {
                this.stream = new MemoryStream();
            } else
            {
                this.stream = new MemoryStream(buffer);
            }
        }
        
        /// <summary>跳转到指定字节</summary>
        /// <param name="offset"></param>
        /// <returns></returns>
        public long Seek(long offset)
        {
            // Positions are absolute from the start of the buffer.
            return this.stream.Seek(offset, SeekOrigin.Begin);
        }

        /// <summary>获取当前流缓存</summary>
        /// <returns></returns>
        public byte[] GetBuffer()
        {
            // Returns a new array holding the whole content, whatever the current position is.
            return this.stream.ToArray();
        }
        
        /// <summary>获取长度</summary>
        /// <returns></returns>
        public int GetLength()
        {
            return (int)this.stream.Length;
        }
    }
}
