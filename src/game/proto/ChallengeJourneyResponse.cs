/*
 * Decodes a challenge reply in this order: three integers, two counted lists of ItemStruct, one
 * RoleExpStruct, and a counted list of RoleExpStruct. Every part is read in turn from one reader.
 * Each nested Read must consume exactly its own bytes, or every later field shifts.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class ChallengeJourneyResponse : BaseReadProtocol
    {
        public int result;
        
        public int sectionId;
        
        public int minutiaId;
        
        public List<ItemStruct> list;
        
        public List<ItemStruct> rewards;
        
        public RoleExpStruct playerExp;
        
        public List<RoleExpStruct> heroExpList;

        /// <summary>
        /// All collections and playerExp are created here because Read fills them in place instead
        /// of assigning new ones.
        /// </summary>
        public ChallengeJourneyResponse()
        {
            list = new List<ItemStruct>();
            rewards = new List<ItemStruct>();
            playerExp = new RoleExpStruct();
            heroExpList = new List<RoleExpStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.result = netReader.ReadVaryInt();
            this.sectionId = netReader.ReadVaryInt();
            this.minutiaId = netReader.ReadVaryInt();
            {
                // Each list has its own count in front of it. For example, a count of 2 reads two
                // ItemStruct records before the rewards count is read.
                int listLen = netReader.ReadVaryInt();
                for (int i = 0;i < listLen;i++)
                {
                    ItemStruct listItem = new ItemStruct();
                    listItem.Read(netReader);
                    list.Add(listItem);
                }
            }
            {
                int rewardsLen = netReader.ReadVaryInt();
                for (int i = 0;i < rewardsLen;i++)
                {
                    ItemStruct rewardsItem = new ItemStruct();
                    rewardsItem.Read(netReader);
                    rewards.Add(rewardsItem);
                }
            }
            
            // playerExp has no count prefix. It is read exactly once, between rewards and
            // heroExpList.
            playerExp.Read(netReader);
            {
                int heroExpListLen = netReader.ReadVaryInt();
                for (int i = 0;i < heroExpListLen;i++)
                {
                    RoleExpStruct heroExpListItem = new RoleExpStruct();
                    heroExpListItem.Read(netReader);
                    heroExpList.Add(heroExpListItem);
                }
            }
            
        }
    }
}
