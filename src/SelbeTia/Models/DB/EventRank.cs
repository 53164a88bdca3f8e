/*
 * Holds one row of the SQLite table event_rank, each property bound to a column by attribute; as
 * primary key, event_id allows one row per event id.
 */
namespace SelbeTia.Models.DB
{
	[SQLite.Table ("event_rank")]
    public class EventRank : IDataAccessObject
    {
        /// <summary>
        /// The empty constructor lets the SQLite library build instances while reading rows.
        /// </summary>
        public EventRank()
        {

        }

        [SQLite.PrimaryKey]
        [SQLite.Column ("event_id")]
        public int EventId { get; set; }

        [SQLite.Column ("win")]
        public int Win { get; set; }

        [SQLite.Column ("lost")]
        public int Lost { get; set; }

        [SQLite.Column ("rank_score")]
        public int RankScore { get; set; }

        [SQLite.Column ("result_score")]
        public int ResultScore { get; set; }

        [SQLite.Column ("result_pic")]
        public string ResultPic { get; set; }

		[SQLite.Column ("rank_data")]
        public string RankData { get; set; }

        [SQLite.Column ("last_update")]
        public int LastUpdate { get; set; }

		
    }

}
