/*
 * Base for outgoing messages, whose subclasses encode their fields in Write.
 */
using com.fentavan.stream;

namespace com.fentavan.net.socket
{
    public abstract class BaseWriteProtocol : BaseProtocol, IWriteProtocol
    {
        public abstract void Write(NetWriterStream netWriter);
    }
}
