/*
 * Entity Framework entity for a span of time that one person records against one item, with
 * required ItemId and PersonId foreign keys, UTC Start and End times and free-form Notes. Pending
 * change-set rows for creates, deletes and starting or stopping timing link back to it through
 * their Period navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
    public class Period
    {
        [Key]
        public Guid PeriodId { get; set; }

        [Required]
        [Index(IsClustered = true)]
        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime InsertionTime { get; set; }
        
        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime? DeletionTime { get; set; }

        /// <summary>
        /// Required Guid; the Item navigation is bound to it by ForeignKey, so every period belongs
        /// to exactly one item.
        /// </summary>
        [Required]
        public Guid ItemId { get; set; }

        /// <summary>
        /// EF6 ignores [Index] on navigation properties and the migrations create no IX_ItemPerson,
        /// so nothing stops a second period of the same item and person.
        /// </summary>
        [ForeignKey("ItemId")]
        [Index("IX_ItemPerson", 1, IsUnique = true)]
        public virtual Item Item { get; set; }

        [Required]
        public Guid PersonId { get; set; }

        [ForeignKey("PersonId")]
        [Index("IX_ItemPerson", 2, IsUnique = true)]
        public virtual Person Person { get; set; }

        [InverseProperty("Period")]
        public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdatePeriod> PairedClientPendingChangeSetCreateOrUpdatePeriods { get; set; }

        [InverseProperty("Period")]
        public virtual ICollection<PairedClientPendingChangeSetDeletePeriod> PairedClientPendingChangeSetDeletePeriods { get; set; }

        [InverseProperty("Period")]
        public virtual ICollection<PairedClientPendingChangeSetStartTimingPeriod> PairedClientPendingChangeSetStartTimingPeriods { get; set; }

        [InverseProperty("Period")]
        public virtual ICollection<PairedClientPendingChangeSetStopTimingPeriod> PairedClientPendingChangeSetStopTimingPeriods { get; set; }
        
        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime End { get; set; }
        
        /// <summary>
        /// Notes has no Required or MaxLength, so it may be null and maps to an unbounded column.
        /// </summary>
        public string Notes { get; set; }
        
        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime Start { get; set; }
    }
}
