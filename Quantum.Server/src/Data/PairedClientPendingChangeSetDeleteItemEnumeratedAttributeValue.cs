/*
 * Maps a row that ties one PairedClient to one Item and one ItemEnumeratedAttribute, with an
 * insertion time. The three-part key (PairedClientId, ItemId, ItemEnumeratedAttributeId) allows
 * one row per client, item and attribute.
 */
namespace Quantum.Server.Data {
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue {
    [Key]
    [Column(Order = 0)]
    public Guid PairedClientId { get; set; }

    [ForeignKey(nameof(PairedClientId))]
    public virtual PairedClient PairedClient { get; set; }


    /// <summary>
    /// ItemId comes second in key order, so the key groups a client's rows by item before
    /// attribute.
    /// </summary>
    [Key]
    [Column(Order = 1)]
    public Guid ItemId { get; set; }

    [ForeignKey(nameof(ItemId))]
    public virtual Item Item { get; set; }


    [Key]
    [Column(Order = 2)]
    public Guid ItemEnumeratedAttributeId { get; set; }

    [ForeignKey(nameof(ItemEnumeratedAttributeId))]
    public virtual ItemEnumeratedAttribute ItemEnumeratedAttribute { get; set; }

    [Required]
    [Index(IsClustered = true)]
    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime InsertionTime { get; set; }
  }
}
