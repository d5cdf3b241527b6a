/*
 * MonsterSiegeAddupBean holds an id, two int fields rank1 and rank2, and a reward list of
 * MonsterSiegeAddupRewardBean entries. The list is null on a new instance, and nothing here checks
 * rank1 against rank2.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// MonsterSiegeAddup.tab 表的Bean类
    /// </summary>
    public class MonsterSiegeAddupBean
    {
        public int id;
        public int rank1;
        public int rank2;
        public List<MonsterSiegeAddupRewardBean> reward;
    }
}
