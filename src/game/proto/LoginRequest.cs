/*
 * Serializes the login message in this order: three integers, four strings, age as an integer, six
 * more strings, and a final 64-bit timestemp. Integers use WriteVaryNum, strings use WriteString16
 * and timestemp uses WriteInt64. Each field's type therefore fixes how the reader must decode it.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class LoginRequest : BaseWriteProtocol
		{
		
		public int type;
		
		public int areaId;
		
		public int serverId;
		
		public string userId;
		
		public string userName;
		
		public string token;
		
		public string userKey;
		
		public int age;
		
		public string deviceId;
		
		public string deviceType;
		
		public string phoneModel;
		
		public string phoneSystem;
		
		public string channel;
		
		public string clientVersion;
		
		public long timestemp;
		
		public LoginRequest()
		{
			
		}

		public override void Write(NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.type);
			netWriter.WriteVaryNum(this.areaId);
			netWriter.WriteVaryNum(this.serverId);
			netWriter.WriteString16(this.userId);
			netWriter.WriteString16(this.userName);
			netWriter.WriteString16(this.token);
			netWriter.WriteString16(this.userKey);
			// age sits between userKey and deviceId; moving it would shift every field after it.
			netWriter.WriteVaryNum(this.age);
			netWriter.WriteString16(this.deviceId);
			netWriter.WriteString16(this.deviceType);
			netWriter.WriteString16(this.phoneModel);
			netWriter.WriteString16(this.phoneSystem);
			netWriter.WriteString16(this.channel);
			netWriter.WriteString16(this.clientVersion);
			netWriter.WriteInt64(this.timestemp);
			
			}
		}
	}
