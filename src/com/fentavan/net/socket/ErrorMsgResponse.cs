/*
 * Decodes an error reply whose body is only a length-prefixed UTF-8 message; the code is not read
 * from the stream.
 */
using com.fentavan.stream;

namespace com.fentavan.net.socket
{
    public class ErrorMsgResponse : BaseReadProtocol
    {
        private short code;

        public string errorMsg;

        /// <summary>
        /// The code comes from setCode, and GetCode returns it in place of the base default of 0.
        /// </summary>
        public void setCode(short code) { this.code = code; }

        public override short GetCode()
        {
            return code;
        }

        public override void Read(NetReaderStream netReader)
        {
            errorMsg = netReader.ReadString16();
        }
    }
}
