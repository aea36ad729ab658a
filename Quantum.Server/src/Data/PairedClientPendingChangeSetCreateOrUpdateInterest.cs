/*
 * Entity Framework row linking a paired client to an interest; the composite key (PairedClientId,
 * InterestId) allows one row per pair, and rows cluster on the required UTC insertion time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
   public class PairedClientPendingChangeSetCreateOrUpdateInterest
   {
      [Key]
      [Column(Order = 0)]
      public Guid PairedClientId { get; set; }

      [ForeignKey(nameof(PairedClientId))]
      public virtual PairedClient PairedClient { get; set; }

      [Key]
      [Column(Order = 1)]
      public Guid InterestId { get; set; }

      [ForeignKey(nameof(InterestId))]
      public virtual Interest Interest { get; set; }

      [Required]
      [Index(IsClustered = true)]
      [DateTimeKind(DateTimeKind.Utc)]
      public DateTime InsertionTime { get; set; }
   }
}
