/*
 * Maps a row that ties one PairedClient to one Item, with an insertion time. It is keyed by
 * (PairedClientId, ItemId), so a client holds at most one such row per item.
 */
namespace Quantum.Server.Data {
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class PairedClientPendingChangeSetDeleteItem {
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

    /// <summary>
    /// The clustered index orders these rows by when they were added.
    /// </summary>
    [Required]
    [Index(IsClustered = true)]
    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime InsertionTime { get; set; }
  }
}
