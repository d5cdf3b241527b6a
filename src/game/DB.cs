/*
 * Gathers the game's per-feature data models into public static fields, so any class can reach
 * them as DB.Name, as the other models do with DB.MainDB and DB.HeroDB.
 */
namespace game
{
    using Script.game.db;

    public class DB
    {
        public static BagDB BagDB;
        public static MainDB MainDB;
        public static HeroDB HeroDB;
        public static EquipDB EquipDB;
        public static MailDB MailDB;
        public static BattleArrayDB BattleArrayDB;
        public static FightDB FightDB;
        public static TaskDB TaskDB;

        public static PlayExpeditionDB PlayExpeditionDB;
        public static RankDB RankDB;
        public static EscortDB EscortDB;
        public static CheckpointDB CheckpointDB;
        public static EctypeDB EctypeDB;
        public static MonsterAttackCityDB MonsterAttackCityDB;
        public static PayDB PayDB;
        public static GmDB GmDB;
        public static ActivityDB ActivityDB;
        public static MapDB MapDB;
        public static ChatDB ChatDB;
        public static ArtifactDB ArtifactDB;
        public static ItemDB ItemDB;
        public static NewEquipDB NewEquipDB;
        public static NewHeroDB NewHeroDB;
        public static BattleOrderDB BattleOrderDB;//战令活动

        /// <summary>
        /// Starts at 0 and holds a plain value rather than a model.
        /// </summary>
        public static long goldCurrency = 0;
    }
}
