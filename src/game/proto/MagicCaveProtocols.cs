/*
 * Defines the request and response messages for a grid-based cave feature. Each request's Write
 * sends its public fields in declaration order, and each response's Read fills its fields from the
 * stream in the order they are received. Requests and responses share no state: a caller sets
 * request fields before Write runs and reads response fields only after Read returns. The sequence
 * of calls inside each Write or Read is the wire layout, so it must match the other side field for
 * field.
 */
namespace game.proto{
	public class ClickCaveGridRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	index;
		public ClickCaveGridRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.index);
		}
	}


	public class ClickCaveGridResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	index;
		public int	indexId;
		public ClickCaveGridResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// index is read before indexId. Both are plain integers, so swapping these two lines
			// would silently exchange their values rather than fail.
			this.index = netReader.ReadVaryInt();
			this.indexId = netReader.ReadVaryInt();
		}
	}


	public class EngagementAwardRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	sceneId;
		public EngagementAwardRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.sceneId);
		}
	}


	public class EngagementAwardResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	result;
		public EngagementAwardResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			this.result = netReader.ReadVaryInt();
		}
	}


	public class GetMagicCaveInfoRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public GetMagicCaveInfoRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}


	public class GetMagicCaveInfoResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int[]	gridInfos;
		public int[]	gridStates;
		public int	keyIndex;
		public GetMagicCaveInfoResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// Each array is preceded by its length. For example, a stream of 3, a, b, c, 2, d, e,
			// k yields gridInfos {a, b, c}, gridStates {d, e} and keyIndex k. A count of zero
			// gives an empty array, not null.
			int gridInfosCount = netReader.ReadVaryInt();
			this.gridInfos = new int[gridInfosCount];
			for(int i = 0; i < gridInfosCount; i++)
			{
				this.gridInfos[i] = netReader.ReadVaryInt();
			}
			int gridStatesCount = netReader.ReadVaryInt();
			this.gridStates = new int[gridStatesCount];
			for(int i = 0; i < gridStatesCount; i++)
			{
				this.gridStates[i] = netReader.ReadVaryInt();
			}
			this.keyIndex = netReader.ReadVaryInt();
		}
	}


	public class HitCaveMonsterResultRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int	index;
		public int	result;
		public HitCaveMonsterResultRequest()
		{
		}

		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(this.index);
			netWriter.WriteVaryNum(this.result);
		}
	}


	public class HitCaveMonsterResultResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int	index;
		public int	indexId;
		public HitCaveMonsterResultResponse()
		{
		}

		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			this.index = netReader.ReadVaryInt();
			this.indexId = netReader.ReadVaryInt();
		}
	}

}
