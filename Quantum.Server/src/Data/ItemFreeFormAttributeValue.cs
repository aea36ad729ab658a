/*
 * Maps the text one Item has for one ItemFreeFormAttribute, keyed by (ItemId,
 * ItemFreeFormAttributeId) in that column order, so an item holds at most one value per attribute.
 */
namespace Quantum.Server.Data {
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class ItemFreeFormAttributeValue {
    [Key]
    [Column(Order = 0)]
    public Guid ItemId { get; set; }

    [ForeignKey(nameof(ItemId))]
    public virtual Item Item { get; set; }

    [Key]
    [Column(Order = 1)]
    public Guid ItemFreeFormAttributeId { get; set; }

    [ForeignKey(nameof(ItemFreeFormAttributeId))]
    public virtual ItemFreeFormAttribute Attribute { get; set; }

    [Required]
    [Index(IsClustered = true)]
    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime InsertionTime { get; set; }

    /// <summary>
    /// Required disallows empty strings by default, so a null or empty Value fails validation.
    /// </summary>
    [Required]
    public string Value { get; set; }
  }
}
