/*
 * Maps a row that ties one PairedClient to one ItemFreeFormAttribute, with an insertion time. It
 * is keyed by (PairedClientId, ItemFreeFormAttributeId) in that column order, so a second row for
 * the same client and attribute violates the key.
 */
namespace Quantum.Server.Data {
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class PairedClientPendingChangeSetDeleteItemFreeFormAttribute {
    [Key]
    [Column(Order = 0)]
    public Guid PairedClientId { get; set; }

    [ForeignKey(nameof(PairedClientId))]
    public virtual PairedClient PairedClient { get; set; }

    [Key]
    [Column(Order = 1)]
    public Guid ItemFreeFormAttributeId { get; set; }

    [ForeignKey(nameof(ItemFreeFormAttributeId))]
    public virtual ItemFreeFormAttribute ItemFreeFormAttribute { get; set; }

    [Required]
    [Index(IsClustered = true)]
    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime InsertionTime { get; set; }
  }
}
