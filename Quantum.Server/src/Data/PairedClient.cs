/*
 * Entity Framework entity for a client paired to a single person, keyed by a Guid and tied to its
 * owner through the PersonId foreign key. Most of its members are collections of pending
 * change-set rows for creates, updates, deletes and timing changes. Each of those rows reaches
 * back through a PairedClient navigation on its own entity. Alongside them it keeps sync state: a
 * UTC LastSync time, a ForceRefreshOnNextConnect flag and a required display Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
    public class PairedClient
    {
        [Key]
        public Guid PairedClientId { get; set; }

        /// <summary>
        /// Required, and given the clustered index, so the table's rows are ordered by insertion
        /// time rather than by the Guid key; DateTimeKind marks the value as UTC.
        /// </summary>
        [Required]
        [Index(IsClustered = true)]
        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime InsertionTime { get; set; }

        /// <summary>
        /// Nullable, unlike InsertionTime, so a row can stand with no deletion time recorded.
        /// </summary>
        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime? DeletionTime { get; set; }

        /// <summary>
        /// A non-nullable Guid, so every paired client must refer to a person; the Person
        /// navigation below is bound to this column by name through ForeignKey.
        /// </summary>
        public Guid PersonId { get; set; }
        [ForeignKey("PersonId")]
        public virtual Person Person { get; set; }

        /// <summary>
        /// Nullable byte, so the client type is optional and its ids fit in 0 to 255; ClientType is
        /// bound to this column by ForeignKey.
        /// </summary>
        public byte? ClientTypeId { get; set; }

        [ForeignKey("ClientTypeId")]
        public virtual ClientType ClientType { get; set; }

        /// <summary>
        /// Each collection here names PairedClient as its inverse, telling EF which navigation on
        /// the dependent entity this one-to-many relationship uses instead of leaving EF to infer
        /// it by convention.
        /// </summary>
        [InverseProperty("PairedClient")]
        public virtual ICollection<ClientSession> ClientSessions { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateInterest> PairedClientPendingChangeSetCreateOrUpdateInterests { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue> PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttribute> PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValue> PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue> PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttribute> PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItem> PairedClientPendingChangeSetCreateOrUpdateItems { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdatePeriod> PairedClientPendingChangeSetCreateOrUpdatePeriods { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdatePerson> PairedClientPendingChangeSetCreateOrUpdatePeople { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetDeleteInterest> PairedClientPendingChangeSetDeleteInterests { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue> PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetDeleteItemEnumeratedAttribute> PairedClientPendingChangeSetDeleteItemEnumeratedAttributes { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetDeleteItemEnumerationValue> PairedClientPendingChangeSetDeleteItemEnumerationValues { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetDeleteItemFreeFormAttributeValue> PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetDeleteItemFreeFormAttribute> PairedClientPendingChangeSetDeleteItemFreeFormAttributes { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetDeleteItem> PairedClientPendingChangeSetDeleteItems { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetDeletePeriod> PairedClientPendingChangeSetDeletePeriods { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetDeletePerson> PairedClientPendingChangeSetDeletePeople { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetStartTimingPeriod> PairedClientPendingChangeSetStartTimingPeriods { get; set; }

        [InverseProperty("PairedClient")]
        public virtual ICollection<PairedClientPendingChangeSetStopTimingPeriod> PairedClientPendingChangeSetStopTimingPeriods { get; set; }

        /// <summary>
        /// A plain bool, so it is false on a newly constructed PairedClient until set.
        /// </summary>
        public bool ForceRefreshOnNextConnect { get; set; }

        /// <summary>
        /// Non-nullable, so a value is always stored; if never assigned it holds DateTime.MinValue.
        /// </summary>
        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime LastSync { get; set; }

        /// <summary>
        /// Required makes EF validation reject a null Name on save; no MaxLength is given, so the
        /// column length is unbounded.
        /// </summary>
        [Required]
        public string Name { get; set; }
    }
}
