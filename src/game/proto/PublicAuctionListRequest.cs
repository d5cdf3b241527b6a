using UnityEngine;
using game.proto;
namespace game.proto{
    public class PublicAuctionListRequest : com.fentavan.net.socket.BaseWriteProtocol{

        //0全部 1竞拍 2一口价
        public int auctionType;
        //0全部 1战 2刺 3射
        public int job;
        //0全部 1星光帝国 2蜘蛛精灵 3暗月神教 4百族群
        public int camp;
        //品阶 0全部 1稀有 2史诗 3传说 4不朽
        public int quality;
        //1武器 2衣服 3头盔 4鞋子 5戒指 6项链
        public int pos;
        //鉴定状态 0不限1未鉴定 2已鉴定 3猜测
        public int authenticateStatus;
        //装备等级 0不限 1上 2下  3-8 9，12，15，18，21，24，27，30，33，36，39，42，45，48，51，54
        public int level;
        //搜索文本
        public string text;

        public PublicAuctionListRequest(){

        }

        /// <summary>
        /// Seven variable-int filters, where 0 means any for most of them, are followed by the
        /// search text, and this order must match the server.
        /// </summary>
        public override void Write(com.fentavan.stream.NetWriterStream netWriter){

            netWriter.WriteVaryNum(this.auctionType);
            netWriter.WriteVaryNum(this.job);
            netWriter.WriteVaryNum(this.camp);
            netWriter.WriteVaryNum(this.quality);
            netWriter.WriteVaryNum(this.pos);
            netWriter.WriteVaryNum(this.authenticateStatus);
            // level 0 means any and 1 and 2 select up and down, while the values from 3 onward map
            // to the level steps 9, 12, 15 and so on.
            netWriter.WriteVaryNum(this.level);
            netWriter.WriteString16(this.text);

        }
	}
}
