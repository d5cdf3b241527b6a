/*
 * Decodes the login reply in this order: a version string, five guide-related integers, three
 * counted integer arrays, two integers, two 64-bit times, three nested structs, a 64-bit
 * goldCurrency, and three trailing integers. Fields are consumed strictly in sequence from one
 * reader, so each nested struct must read exactly its own bytes. The three arrays are created
 * fresh on every Read. The three structs come from the constructor and are filled in place.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
	public class LoginResponse : BaseReadProtocol
		{
		public string version;
		public int guideChoiceId;
		public int guideId;
		public int handleId;
		public int mapGuideId;
		public int mapGuideStepId;
		
		public int[] functionGuideList;
		
		public int[] functionGuideStepList;
		
		public int[] idArray;
		public int buyCount;
		public int talentGuide;
		public long loginTime;
		public long warUpdateTime;
		public PlayerInfoStruct playerInfoStruct;
		public GameSettingStruct gameSettingStruct;
		public MissionStruct info;
		public long goldCurrency;
		public int isVip;
		public int areaId;
		public int serverId;
		
		public LoginResponse()
		{
			playerInfoStruct = new PlayerInfoStruct();
			gameSettingStruct = new GameSettingStruct();
			info = new MissionStruct();
		}

		public override void Read(NetReaderStream netReader)
		{
			this.version = netReader.ReadString16();
			this.guideChoiceId = netReader.ReadVaryInt();
			this.guideId = netReader.ReadVaryInt();
			this.handleId = netReader.ReadVaryInt();
			this.mapGuideId = netReader.ReadVaryInt();
			this.mapGuideStepId = netReader.ReadVaryInt();
			// Each array is its count followed by that many integers. For example, counts 1, 0 and
			// 2 consume six values before buyCount.
			int functionGuideListlength = netReader.ReadVaryInt();
			this.functionGuideList = new int[functionGuideListlength];
			for (int i = 0;i < functionGuideListlength;i++)
			{
				functionGuideList[i] = netReader.ReadVaryInt();
			}
			int functionGuideStepListlength = netReader.ReadVaryInt();
			this.functionGuideStepList = new int[functionGuideStepListlength];
			for (int i = 0;i < functionGuideStepListlength;i++)
			{
				functionGuideStepList[i] = netReader.ReadVaryInt();
			}
			int idArraylength = netReader.ReadVaryInt();
			this.idArray = new int[idArraylength];
			for (int i = 0;i < idArraylength;i++)
			{
				idArray[i] = netReader.ReadVaryInt();
			}
			this.buyCount = netReader.ReadVaryInt();
			this.talentGuide = netReader.ReadVaryInt();
			this.loginTime = netReader.ReadInt64();
			this.warUpdateTime = netReader.ReadInt64();
			playerInfoStruct.Read(netReader);
			gameSettingStruct.Read(netReader);
			info.Read(netReader);
			// goldCurrency is read with ReadInt64, unlike isVip, areaId and serverId, which follow
			// it as integers.
			this.goldCurrency = netReader.ReadInt64();
			this.isVip = netReader.ReadVaryInt();
			this.areaId = netReader.ReadVaryInt();
			this.serverId = netReader.ReadVaryInt();}
	}
	}
