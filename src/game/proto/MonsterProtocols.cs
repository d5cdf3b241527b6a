/*
 * Defines the messages for a monster fight feature: damage rankings, position, rewards, kill
 * lists, drops and refresh. Requests write either nothing or one integer. Responses read most
 * integers with ReadVaryInt, read 64-bit values such as damage totals and times with ReadInt64,
 * and read lists of record types that each read themselves from the same stream. Every Read
 * consumes the stream in a fixed sequence, so a record whose Read takes too many or too few bytes
 * would shift every field after it. Lists are created in constructors and only appended to.
 */
using System.Collections.Generic;
namespace game.proto{

	public class MonsterDamageListRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MonsterDamageListRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MonsterDamageListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	sumSort;
		public long	sumDamage;
		public List<MonsterDamageStruct>	sumList;
		public int	highestSort;
		public long	highestDamage;
		public List<MonsterDamageStruct>	highestList;
		public MonsterDamageListResponse()
		{
			// Both ranking lists are allocated here so that Read can append to them. A second Read
			// on the same instance would add to the earlier entries.
			this.sumList = new List<MonsterDamageStruct>();
			this.highestList = new List<MonsterDamageStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// Each ranking is laid out as sort position, then damage, then its list: sumSort,
			// sumDamage and sumList, followed by highestSort, highestDamage and highestList.
			// Damage uses ReadInt64 while the sort position uses ReadVaryInt, so swapping these
			// reads would misread the rest of the message.
			this.sumSort = netReader.ReadVaryInt();
			this.sumDamage = netReader.ReadInt64();
			int sumListCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < sumListCount; i++)
			{
				MonsterDamageStruct sumListElement = new MonsterDamageStruct();
				sumListElement.Read(netReader);
				this.sumList.Add(sumListElement);
			}
			this.highestSort = netReader.ReadVaryInt();
			this.highestDamage = netReader.ReadInt64();
			int highestListCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < highestListCount; i++)
			{
				MonsterDamageStruct highestListElement = new MonsterDamageStruct();
				highestListElement.Read(netReader);
				this.highestList.Add(highestListElement);
			}
		}
	}


	public class MonsterEndRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MonsterEndRequest()
		{
		}

		/// <summary>
		/// Writes no fields, so this request has an empty body.
		/// </summary>
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MonsterEndResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public MonsterEndResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
		}
	}


	public class MonsterGetPositionRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MonsterGetPositionRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MonsterGetPositionResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	positionId;
		public int	hp;
		public int[]	defendPosition;
		public int[]	defendAptitude;
		public MonsterGetPositionResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			this.positionId = netReader.ReadVaryInt();
			this.hp = netReader.ReadVaryInt();
			int defendPositionCount = netReader.ReadVaryInt();
			// Both arrays are preceded by their length and are reallocated on each Read. With
			// counts of 2 and 2, the stream holds positionId, hp, 2, p0, p1, 2, a0, a1.
			this.defendPosition = new int[defendPositionCount];
			for(int i = 0; i < defendPositionCount; i++)
			{
				this.defendPosition[i] = netReader.ReadVaryInt();
			}
			int defendAptitudeCount = netReader.ReadVaryInt();
			this.defendAptitude = new int[defendAptitudeCount];
			for(int i = 0; i < defendAptitudeCount; i++)
			{
				this.defendAptitude[i] = netReader.ReadVaryInt();
			}
		}
	}


	public class MonsterGetRewardRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	type;
		public MonsterGetRewardRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			// type is the only field written, so this one integer is all the request tells the
			// other side.
			netWriter.WriteVaryNum(this.type);
		}
	}


	public class MonsterGetRewardResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<CongratulationStruct>	list;
		public MonsterGetRewardResponse()
		{
			this.list = new List<CongratulationStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// An empty reward list arrives as a single count of zero and leaves list empty.
			int listCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < listCount; i++)
			{
				CongratulationStruct listElement = new CongratulationStruct();
				listElement.Read(netReader);
				this.list.Add(listElement);
			}
		}
	}


	public class MonsterInfoRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MonsterInfoRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MonsterInfoResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public string	idStr;
		/// <summary>
		/// endTime, checkTime, rebirthTime and lastTimeChallenge are 64-bit values read with
		/// ReadInt64. beanId and hp are read with ReadVaryInt.
		/// </summary>
		public long	endTime;
		public long	checkTime;
		public int	beanId;
		public int	hp;
		public long	rebirthTime;
		public long	lastTimeChallenge;
		public List<MonsterDamageStruct>	sumList;
		public long	sumDamage;
		public int	sumSort;
		public List<MonsterDamageStruct>	highestList;
		public long	highestDamage;
		public int	highestSort;
		public int	spendMoney;
		public int	monsterRefreshCount;
		public MonsterInfoResponse()
		{
			this.sumList = new List<MonsterDamageStruct>();
			this.highestList = new List<MonsterDamageStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			this.idStr = netReader.ReadString16();
			this.endTime = netReader.ReadInt64();
			this.checkTime = netReader.ReadInt64();
			this.beanId = netReader.ReadVaryInt();
			this.hp = netReader.ReadVaryInt();
			this.rebirthTime = netReader.ReadInt64();
			this.lastTimeChallenge = netReader.ReadInt64();
			// Unlike MonsterDamageListResponse, this message puts each list before its damage
			// total and sort position. The two responses therefore cannot share one reading
			// routine.
			int sumListCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < sumListCount; i++)
			{
				MonsterDamageStruct sumListElement = new MonsterDamageStruct();
				sumListElement.Read(netReader);
				this.sumList.Add(sumListElement);
			}
			this.sumDamage = netReader.ReadInt64();
			this.sumSort = netReader.ReadVaryInt();
			int highestListCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < highestListCount; i++)
			{
				MonsterDamageStruct highestListElement = new MonsterDamageStruct();
				highestListElement.Read(netReader);
				this.highestList.Add(highestListElement);
			}
			this.highestDamage = netReader.ReadInt64();
			this.highestSort = netReader.ReadVaryInt();
			// spendMoney and monsterRefreshCount close the message. They are read only after both
			// lists have been fully consumed.
			this.spendMoney = netReader.ReadVaryInt();
			this.monsterRefreshCount = netReader.ReadVaryInt();
		}
	}


	public class MonsterKillListRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MonsterKillListRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MonsterKillListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<MonsterKillStruct>	list;
		public MonsterKillListResponse()
		{
			this.list = new List<MonsterKillStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int listCount = netReader.ReadVaryInt();
			// Each MonsterKillStruct reads its own fields in sequence, so the loop relies on it to
			// stop exactly at the start of the next record.
			for(int i = 0 ; i < listCount; i++)
			{
				MonsterKillStruct listElement = new MonsterKillStruct();
				listElement.Read(netReader);
				this.list.Add(listElement);
			}
		}
	}


	public class MonsterRadBagRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MonsterRadBagRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MonsterRadBagResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<ItemStruct>	list;
		public MonsterRadBagResponse()
		{
			this.list = new List<ItemStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int listCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < listCount; i++)
			{
				ItemStruct listElement = new ItemStruct();
				listElement.Read(netReader);
				this.list.Add(listElement);
			}
		}
	}


	public class MonsterRefreshRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	spendMoneySetting;
		public MonsterRefreshRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.spendMoneySetting);
		}
	}


	public class MonsterRefreshResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	msg;
		public int	spendMoneySetting;
		public int	count;
		public MonsterRefreshResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// The reply carries its own spendMoneySetting, which a caller can compare with the
			// value it sent in MonsterRefreshRequest.
			this.msg = netReader.ReadVaryInt();
			this.spendMoneySetting = netReader.ReadVaryInt();
			this.count = netReader.ReadVaryInt();
		}
	}

}
