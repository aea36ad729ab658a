/*
 * Maps a row that ties one PairedClient to one ItemEnumerationValue, with an insertion time. It is
 * keyed by (PairedClientId, ItemEnumerationValueId) in that column order, so a client holds at
 * most one such row per choice.
 */
namespace Quantum.Server.Data {
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class PairedClientPendingChangeSetDeleteItemEnumerationValue {
    [Key]
    [Column(Order = 0)]
    public Guid PairedClientId { get; set; }

    [ForeignKey(nameof(PairedClientId))]
    public virtual PairedClient PairedClient { get; set; }


    [Key]
    [Column(Order = 1)]
    public Guid ItemEnumerationValueId { get; set; }

    [ForeignKey(nameof(ItemEnumerationValueId))]
    public virtual ItemEnumerationValue ItemEnumerationValue { get; set; }

    [Required]
    [Index(IsClustered = true)]
    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime InsertionTime { get; set; }
  }
}
