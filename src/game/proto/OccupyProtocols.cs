/*
 * Defines the messages for a map occupation feature: abandoning or defending a map, claiming
 * rewards, and fetching map, history, position and ranking data. Requests either write nothing or
 * begin with a mapId, and ChangeDefTeamRequest also writes a count-prefixed list of team ids.
 * Responses read strings with ReadString16, 64-bit values with ReadInt64 and other integers with
 * ReadVaryInt, plus lists of record types that read themselves from the shared stream. Several
 * responses read nothing and several requests write nothing, so those messages have empty bodies.
 * The order of the calls in each method is the wire layout.
 */
using System.Collections.Generic;
namespace game.proto{

	public class AbandonOccupyRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	mapId;
		public AbandonOccupyRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.mapId);
		}
	}


	public class AbandonOccupyResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public AbandonOccupyResponse()
		{
		}

		/// <summary>
		/// Reads no fields, so an empty body is all this response expects.
		/// </summary>
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
		}
	}


	public class ChangeDefTeamRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	mapId;
		public List<int>	teamIds;
		public ChangeDefTeamRequest()
		{
			// teamIds starts empty, so a request sent without adding any ids writes mapId followed
			// by a count of zero.
			this.teamIds = new List<int>();
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.mapId);
			// The count is taken from the list before writing. For example, mapId 5 with teamIds
			// [11, 12] is written as 5, 2, 11, 12, the same count-then-elements layout the
			// responses read.
			int teamIdsCount = this.teamIds.Count;
			netWriter.WriteVaryNum(teamIdsCount);
			for(int i = 0; i < teamIdsCount; i++)
			{
				netWriter.WriteVaryNum(this.teamIds[i]);
			}
		}
	}


	public class ChangeDefTeamResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public ChangeDefTeamResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
		}
	}


	public class DrawBoxRewardRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	mapId;
		public DrawBoxRewardRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			// mapId is the only field, as in the other single-map requests here.
			netWriter.WriteVaryNum(this.mapId);
		}
	}


	public class DrawBoxRewardResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public DrawBoxRewardResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
		}
	}


	public class GetAllMapDetailInfoRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public GetAllMapDetailInfoRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class GetAllMapDetailInfoResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<MapDetailStruct>	details;
		public GetAllMapDetailInfoResponse()
		{
			this.details = new List<MapDetailStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// Each MapDetailStruct consumes its own bytes, so a change to its layout shifts every
			// later element.
			int detailsCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < detailsCount; i++)
			{
				MapDetailStruct detailsElement = new MapDetailStruct();
				detailsElement.Read(netReader);
				this.details.Add(detailsElement);
			}
		}
	}


	public class GetAllMapInfoRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public GetAllMapInfoRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class GetAllMapInfoResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<MapStruct>	maps;
		public GetAllMapInfoResponse()
		{
			this.maps = new List<MapStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			int mapsCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < mapsCount; i++)
			{
				MapStruct mapsElement = new MapStruct();
				mapsElement.Read(netReader);
				this.maps.Add(mapsElement);
			}
		}
	}


	public class GetMapInfoRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	mapId;
		public GetMapInfoRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.mapId);
		}
	}


	public class GetMapInfoResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public string	occupyName;
		public long	startime;
		public int	fighting;
		public long	occupyId;
		public List<OccupyHeroStruct>	teamIds;
		public string	firstOccupyName;
		public List<OccupyHeroStruct>	firstOccupyTeamIds;
		public int	firstOccupyFighting;
		public string	mfOccupyName;
		public List<OccupyHeroStruct>	mfTeamIds;
		public int	mfFighting;
		public GetMapInfoResponse()
		{
			// The three hero lists are created here and Read only appends to them, so a group with
			// a count of zero becomes an empty list, never null.
			this.teamIds = new List<OccupyHeroStruct>();
			this.firstOccupyTeamIds = new List<OccupyHeroStruct>();
			this.mfTeamIds = new List<OccupyHeroStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// The current occupier is laid out as name, start time, fighting, occupyId and then
			// hero list. The first-occupier group and the mf group each put their fighting value
			// after their hero list. All three groups must be read in this order.
			this.occupyName = netReader.ReadString16();
			this.startime = netReader.ReadInt64();
			this.fighting = netReader.ReadVaryInt();
			// occupyId is a 64-bit value read with ReadInt64, while fighting uses ReadVaryInt.
			this.occupyId = netReader.ReadInt64();
			int teamIdsCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < teamIdsCount; i++)
			{
				OccupyHeroStruct teamIdsElement = new OccupyHeroStruct();
				teamIdsElement.Read(netReader);
				this.teamIds.Add(teamIdsElement);
			}
			this.firstOccupyName = netReader.ReadString16();
			int firstOccupyTeamIdsCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < firstOccupyTeamIdsCount; i++)
			{
				OccupyHeroStruct firstOccupyTeamIdsElement = new OccupyHeroStruct();
				firstOccupyTeamIdsElement.Read(netReader);
				this.firstOccupyTeamIds.Add(firstOccupyTeamIdsElement);
			}
			this.firstOccupyFighting = netReader.ReadVaryInt();
			this.mfOccupyName = netReader.ReadString16();
			int mfTeamIdsCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < mfTeamIdsCount; i++)
			{
				OccupyHeroStruct mfTeamIdsElement = new OccupyHeroStruct();
				mfTeamIdsElement.Read(netReader);
				this.mfTeamIds.Add(mfTeamIdsElement);
			}
			this.mfFighting = netReader.ReadVaryInt();
		}
	}


	public class GetOccupyHistoryRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	mapId;
		public GetOccupyHistoryRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.mapId);
		}
	}


	public class GetOccupyHistoryResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<MapHistoryStruct>	historys;
		public GetOccupyHistoryResponse()
		{
			this.historys = new List<MapHistoryStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// An empty history arrives as a single count of zero and leaves historys empty.
			int historysCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < historysCount; i++)
			{
				MapHistoryStruct historysElement = new MapHistoryStruct();
				historysElement.Read(netReader);
				this.historys.Add(historysElement);
			}
		}
	}


	public class GetOccupyPositionInfoRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	mapId;
		public GetOccupyPositionInfoRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.mapId);
		}
	}


	public class GetOccupyPositionInfoResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	defendPositionId;
		public int	isRobot;
		public int[]	defendPosition;
		public int[]	defendAptitude;
		public GetOccupyPositionInfoResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			this.defendPositionId = netReader.ReadVaryInt();
			this.isRobot = netReader.ReadVaryInt();
			// After defendPositionId and isRobot come two length-prefixed arrays. This is the same
			// shape MonsterGetPositionResponse reads after positionId and hp.
			int defendPositionCount = netReader.ReadVaryInt();
			// Arrays are reallocated on each Read, so unlike the List fields they never carry over
			// earlier values. A negative count would make the allocation throw.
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


	public class GetOccupyRankRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public GetOccupyRankRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class GetOccupyRankResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public List<OccupyRankStruct>	rank;
		public GetOccupyRankResponse()
		{
			this.rank = new List<OccupyRankStruct>();
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// Each OccupyRankStruct is appended in the order received, so list position follows
			// stream order.
			int rankCount = netReader.ReadVaryInt();
			for(int i = 0 ; i < rankCount; i++)
			{
				OccupyRankStruct rankElement = new OccupyRankStruct();
				rankElement.Read(netReader);
				this.rank.Add(rankElement);
			}
		}
	}


	public class OccupyFightResultRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	mapId;
		public OccupyFightResultRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.mapId);
		}
	}


	public class OccupyFightResultResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	type;
		public OccupyFightResultResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// type is read with ReadVaryInt and is the only field, so this reply is a single
			// integer.
			this.type = netReader.ReadVaryInt();
		}
	}


	public class DrawFightAwardRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public DrawFightAwardRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class DrawFightAwardResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public DrawFightAwardResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
		}
	}


	public class DrawRankAwardRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public DrawRankAwardRequest()
		{
		}

		/// <summary>
		/// Writes no fields, so this request has an empty body.
		/// </summary>
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}

}
