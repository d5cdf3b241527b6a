/*
 * Holds the short command id shared by the read and write protocol classes.
 */
namespace com.fentavan.net.socket
{
    public class BaseProtocol:IProtocol
    {
        protected short cmd;

        public void setCmd(short cmd) { this.cmd = cmd; }

        public short getCmd() { return cmd; }
    }
}
