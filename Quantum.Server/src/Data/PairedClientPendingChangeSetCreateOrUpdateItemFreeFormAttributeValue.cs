/*
 * Entity Framework row linking a paired client, an item and an item free-form attribute; the
 * three-part key ordered PairedClientId, ItemId, ItemFreeFormAttributeId allows one row per
 * triple, so the same attribute can appear once for each item, and rows cluster on UTC insertion
 * time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
   public class PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue
   {
      [Key]
      [Column(Order = 0)]
      public Guid PairedClientId { get; set; }

      [ForeignKey(nameof(PairedClientId))]
      public virtual PairedClient PairedClient { get; set; }

      [Key]
      [Column(Order = 1)]
      public Guid ItemId { get; set; }

      [ForeignKey(nameof(ItemId))]
      public virtual Item Item { get; set; }

      [Key]
      [Column(Order = 2)]
      public Guid ItemFreeFormAttributeId { get; set; }

      [ForeignKey(nameof(ItemFreeFormAttributeId))]
      public virtual ItemFreeFormAttribute ItemFreeFormAttribute { get; set; }

      [Required]
      [Index(IsClustered = true)]
      [DateTimeKind(DateTimeKind.Utc)]
      public DateTime InsertionTime { get; set; }
   }
}
