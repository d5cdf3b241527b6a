/*
 * Base for incoming messages: subclasses decode their fields in Read, and GetCode returns 0 unless
 * overridden.
 */
using com.fentavan.stream;

namespace com.fentavan.net.socket
{
    public abstract class BaseReadProtocol:BaseProtocol,IReadProtocol
    {
        public abstract void Read(NetReaderStream netReader);

        public virtual short GetCode() { return 0; }
    }
}
