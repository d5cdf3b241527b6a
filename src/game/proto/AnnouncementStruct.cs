/*
 * Decodes one announcement record from a NetReaderStream into public fields. The record includes a
 * count-prefixed list of LimitRuleStruct entries, each decoded by its own Read. Fields are read
 * strictly in declaration order, so the sender's layout must follow this exact sequence. Moving,
 * adding or removing any single read shifts every value after it.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class AnnouncementStruct :BaseReadProtocol{
		public long id ;//添加公告的索引ID
		public int location ;//公告所在界面  1左边栏 2更多活动栏
		public int rule ;//触发规则类型 1立即触发 2游戏中触发 3系统时间触发
		public string ruleDetail ;//规则细节
		public string channelNo ;//渠道号
		public int playCount ;//播放次数 -1永久
		public int forwardId ;//强制弹窗 0 1是
		public int limitRule ;//触发限制规则细节
		public string account ;//白名单 空标示所有人
		public List<LimitRuleStruct> limitRuleList ;
		public long startTime ;//额外开始时间
		public long endTime ;//额外结束时间
		public int status ;//状态 1未开放 0 开放
		public string title ;//标题
		public string text ;//内容
		public int closeStatus ;//状态 1可以手动关闭 0 不可以手动关闭公告
		/// <summary>
		/// The list is created here so that Read can append to it. Read never clears it, so calling
		/// Read twice on one instance keeps the rules from both calls.
		/// </summary>
		public AnnouncementStruct(){
			limitRuleList = new List<LimitRuleStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadInt64();
			location = netReader.ReadVaryInt();
			rule = netReader.ReadVaryInt();
			ruleDetail= netReader.ReadString16();
			channelNo= netReader.ReadString16();
			playCount = netReader.ReadVaryInt();
			forwardId = netReader.ReadVaryInt();
			limitRule = netReader.ReadVaryInt();
			account= netReader.ReadString16();
			{
				// A varint count comes before the rules. A count of zero or below skips the loop
				// and leaves the list empty, and startTime is then the next value read.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					LimitRuleStruct _limitRuleList = new LimitRuleStruct ();
					_limitRuleList.Read(netReader);
					limitRuleList.Add(_limitRuleList);
				}
			}
			startTime = netReader.ReadInt64();
			endTime = netReader.ReadInt64();
			status = netReader.ReadVaryInt();
			title= netReader.ReadString16();
			text= netReader.ReadString16();
			closeStatus = netReader.ReadVaryInt();
		}
	}
}
