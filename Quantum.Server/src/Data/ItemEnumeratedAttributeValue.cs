/*
 * Maps the value one Item has for one ItemEnumeratedAttribute, stored as a reference to an
 * ItemEnumerationValue.
 */
namespace Quantum.Server.Data {
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class ItemEnumeratedAttributeValue {
    /// <summary>
    /// The composite key (ItemId, ItemEnumeratedAttributeId), ordered by Column Order, allows one
    /// row per item and attribute; a second row for the same pair violates the key.
    /// </summary>
    [Key]
    [Column(Order = 0)]
    public Guid ItemId { get; set; }

    [ForeignKey(nameof(ItemId))]
    public virtual Item Item { get; set; }

    [Key]
    [Column(Order = 1)]
    public Guid ItemEnumeratedAttributeId { get; set; }

    [ForeignKey(nameof(ItemEnumeratedAttributeId))]
    public virtual ItemEnumeratedAttribute Attribute { get; set; }

    [Required]
    [Index(IsClustered = true)]
    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime InsertionTime { get; set; }

    [Required]
    public Guid EnumerationValueId { get; set; }

    [ForeignKey(nameof(EnumerationValueId))]
    public virtual ItemEnumerationValue EnumerationValue { get; set; }
  }
}
