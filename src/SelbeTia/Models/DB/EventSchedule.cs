/*
 * Holds one row of the SQLite table event_schedule, each property bound to a column by attribute,
 * with es_id as primary key.
 */
using System;
namespace SelbeTia.Models.DB
{
	[SQLite.Table ("event_schedule")]
    public class EventSchedule : IDataAccessObject
    {
        /// <summary>
        /// The empty constructor lets the SQLite library build instances from rows.
        /// </summary>
        public EventSchedule()
        {

        }

		// Event Schedule ID
        [SQLite.PrimaryKey]
        [SQLite.Column ("es_id")]
        public int EsId { get; set; }

		// Foreign Key to Event
        [SQLite.Column ("e_id")]
        [SQLite.Indexed]
        public int EId { get; set; }

        [SQLite.Column ("start_date")]
        public DateTime StartDate { get; set; }

        [SQLite.Column ("end_date")]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Enable, period_type and reset_type are stored as text and indexed, like e_id, so queries
        /// filtering on them can use an index.
        /// </summary>
        [SQLite.Indexed]
        [SQLite.Column ("enable")]
        public string Enable { get; set; }

        [SQLite.Column ("period_type"), SQLite.Indexed]
        public string PeriodType { get; set; }

        [SQLite.Column ("period_info")]
        public string PeriodInfo { get; set; }

        [SQLite.Indexed, SQLite.Column ("reset_type")]
        public string ResetType { get; set; }
		
		[SQLite.Column ("last_update")]
        public int LastUpdate { get; set; }

		
    }

}
