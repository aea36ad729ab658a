/*
 * Holds at most one row per Period: PeriodId is both key and foreign key to Period, and the
 * clustered index orders rows by InsertionTime.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
    public class TimedPeriod
    {
        #region Fields
        [Key]
        public Guid PeriodId { get; set; }
        [Required]
        [DateTimeKind(DateTimeKind.Utc)]
        [Index(IsClustered = true)]
        public DateTime InsertionTime { get; set; }

        #endregion

        #region Relationships

        [ForeignKey("PeriodId")]
        public virtual Period Period { get; set; }
        #endregion
    }
}
