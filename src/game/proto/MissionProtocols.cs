/*
 * Defines the mission list and reward messages. Request classes write zero, one or two integers.
 * Response classes read integers, integer lists and MissionStruct records, and each record reads
 * itself from the shared stream. Every list-valued response creates its lists in the constructor,
 * and Read only appends to them, so one instance holds the data of one message. Lists are preceded
 * by a count, and the order of the reads is the wire layout, so any change here must be matched on
 * the sending side.
 */
using System.Collections.Generic;
namespace game.proto{

	public class MissionDailyListRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MissionDailyListRequest()
		{
		}

		/// <summary>
		/// Writes no fields, so this request has an empty body.
		/// </summary>
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MissionDailyListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	dayActivePoint;
		public int	weekActivePoint;
		public List<int>	hasDrawBoxIds;
		public List<int>	hasDrawWeekBoxIds;
		public List<MissionStruct>	list;
		public MissionDailyListResponse()
		{
			// All three lists exist before Read runs, so a caller never sees null for them, even
			// when every count is zero.
			this.hasDrawBoxIds = new List<int>();
			this.hasDrawWeekBoxIds = new List<int>();
			this.list = new List<MissionStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			this.dayActivePoint = netReader.ReadVaryInt();
			this.weekActivePoint = netReader.ReadVaryInt();
			// Three count-prefixed sequences follow the two point totals. For example, a stream of
			// 40, 150, 2, 1, 3, 0, 1 followed by one MissionStruct gives dayActivePoint 40,
			// weekActivePoint 150, hasDrawBoxIds [1, 3], an empty hasDrawWeekBoxIds and a
			// one-element list.
			int hasDrawBoxIdsCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < hasDrawBoxIdsCount; i++)
			{
				int	hasDrawBoxIdsElement = netReader.ReadVaryInt();
				this.hasDrawBoxIds.Add(hasDrawBoxIdsElement);
			}
			int hasDrawWeekBoxIdsCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < hasDrawWeekBoxIdsCount; i++)
			{
				int	hasDrawWeekBoxIdsElement = netReader.ReadVaryInt();
				this.hasDrawWeekBoxIds.Add(hasDrawWeekBoxIdsElement);
			}
			int listCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < listCount; i++)
			{
				MissionStruct listElement = new MissionStruct();
				listElement.Read(netReader);
				this.list.Add(listElement);
			}
		}
	}


	public class MissionGetMoreRewardRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	mid;
		public MissionGetMoreRewardRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.mid);
		}
	}


	public class MissionGetMoreRewardResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public MissionGetMoreRewardResponse()
		{
		}

		/// <summary>
		/// Reads no fields, so an empty body is all this response expects.
		/// </summary>
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
		}
	}


	public class MissionGetRewardRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	mid;
		public int	isVip;
		public MissionGetRewardRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			// mid is written first and isVip second. isVip is an int rather than a bool, so the
			// caller passes the integer value directly.
			netWriter.WriteVaryNum(this.mid);
			netWriter.WriteVaryNum(this.isVip);
		}
	}


	public class MissionGetRewardResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public MissionStruct	nextMission;
		public int	dayActivePoint;
		public int	weekActivePoint;
		public MissionGetRewardResponse()
		{
			this.nextMission = new MissionStruct();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// nextMission is read before the two point totals. Its Read must consume exactly its
			// own bytes, or dayActivePoint and weekActivePoint will be read from the wrong
			// position.
			this.nextMission.Read(netReader);
			this.dayActivePoint = netReader.ReadVaryInt();
			this.weekActivePoint = netReader.ReadVaryInt();
		}
	}


	public class MissionLimitBuyRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	mid;
		public int	type;
		public MissionLimitBuyRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.mid);
			netWriter.WriteVaryNum(this.type);
		}
	}


	public class MissionLimitBuyResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	result;
		public MissionLimitBuyResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			this.result = netReader.ReadVaryInt();
		}
	}


	public class MissionMainListRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MissionMainListRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MissionMainListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<MissionStruct>	list;
		public MissionMainListResponse()
		{
			this.list = new List<MissionStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int listCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < listCount; i++)
			{
				MissionStruct listElement = new MissionStruct();
				listElement.Read(netReader);
				this.list.Add(listElement);
			}
		}
	}


	public class MissionOccupyListRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MissionOccupyListRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MissionOccupyListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<int>	hasDrawVipRewardIds;
		public List<MissionStruct>	list;
		public MissionOccupyListResponse()
		{
			this.hasDrawVipRewardIds = new List<int>();
			this.list = new List<MissionStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// The reward ids come before the missions. A count of zero leaves hasDrawVipRewardIds
			// empty but not null, because the constructor already created it.
			int hasDrawVipRewardIdsCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < hasDrawVipRewardIdsCount; i++)
			{
				int	hasDrawVipRewardIdsElement = netReader.ReadVaryInt();
				this.hasDrawVipRewardIds.Add(hasDrawVipRewardIdsElement);
			}
			int listCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < listCount; i++)
			{
				MissionStruct listElement = new MissionStruct();
				listElement.Read(netReader);
				this.list.Add(listElement);
			}
		}
	}


	public class MissionOnlyRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MissionOnlyRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MissionOnlyResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public MissionStruct	info;
		public MissionOnlyResponse()
		{
			// info is created up front so that Read fills it in place instead of assigning a new
			// record.
			this.info = new MissionStruct();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			this.info.Read(netReader);
		}
	}


	public class MissionOpenBoxRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	id;
		public MissionOpenBoxRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.id);
		}
	}


	public class MissionOpenBoxResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public MissionOpenBoxResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
		}
	}


	public class MissionSevenDayListRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MissionSevenDayListRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MissionSevenDayListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	day;
		public List<MissionStruct>	list;
		public MissionSevenDayListResponse()
		{
			this.list = new List<MissionStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// The day number comes before the mission count. For example, a stream of 3, 2
			// followed by two MissionStruct records gives day 3 and two missions.
			this.day = netReader.ReadVaryInt();
			int listCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < listCount; i++)
			{
				MissionStruct listElement = new MissionStruct();
				listElement.Read(netReader);
				this.list.Add(listElement);
			}
		}
	}


	public class MissionWarMakesListRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MissionWarMakesListRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class MissionWarMakesListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<MissionStruct>	list;
		public List<int>	hasDrawMoreRewrds;
		public MissionWarMakesListResponse()
		{
			this.list = new List<MissionStruct>();
			this.hasDrawMoreRewrds = new List<int>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// Here the mission records come first and the reward id list second. This is the
			// reverse of MissionOccupyListResponse, so the two layouts are not interchangeable.
			int listCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < listCount; i++)
			{
				MissionStruct listElement = new MissionStruct();
				listElement.Read(netReader);
				this.list.Add(listElement);
			}
			int hasDrawMoreRewrdsCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < hasDrawMoreRewrdsCount; i++)
			{
				int	hasDrawMoreRewrdsElement = netReader.ReadVaryInt();
				this.hasDrawMoreRewrds.Add(hasDrawMoreRewrdsElement);
			}
		}
	}

}
