/*
 * Writes name, pwd and rePwd as three strings in that order with WriteString16.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class RegisterRequest : BaseWriteProtocol
		{
		
		public string name;
		
		public string pwd;
		
		public string rePwd;
		
		public RegisterRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{
			netWriter.WriteString16(this.name);
			netWriter.WriteString16(this.pwd);
			netWriter.WriteString16(this.rePwd);
			
			}
		}
	}
