/*
 * Maps a team-scoped attribute whose values are arbitrary text. Each ItemFreeFormAttributeValue
 * stores one Item's string for it. Unlike the enumerated attribute, it has no list of choices, so
 * a value references only the item and this attribute. The remaining collections are inverse ends
 * of paired-client rows that reference this attribute.
 */
namespace Quantum.Server.Data {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class ItemFreeFormAttribute {
    [Key]
    public Guid ItemFreeFormAttributeId { get; set; }

    [Required]
    [Index(IsClustered = true)]
    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime InsertionTime { get; set; }

    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime? DeletionTime { get; set; }

    [Required]
    public Guid TeamId { get; set; }

    [ForeignKey(nameof(TeamId))]
    public virtual Team Team { get; set; }

    public string Name { get; set; }

    public string Notes { get; set; }

    /// <summary>
    /// Holds at most one row per item, because ItemFreeFormAttributeValue is keyed by ItemId and
    /// this attribute's id.
    /// </summary>
    [InverseProperty(nameof(ItemFreeFormAttributeValue.Attribute))]
    public virtual ICollection<ItemFreeFormAttributeValue> AttributeValues { get; set; }

    /// <summary>
    /// Each InverseProperty pairs a collection with the ItemFreeFormAttribute navigation on its row
    /// type, so both ends describe one relationship. The delete-attribute row is keyed by client
    /// and attribute. The delete-value row is keyed by client, item and attribute.
    /// </summary>
    [InverseProperty(nameof(PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue.ItemFreeFormAttribute))]
    public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue> PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttribute.ItemFreeFormAttribute))]
    public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttribute> PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetDeleteItemFreeFormAttributeValue.ItemFreeFormAttribute))]
    public virtual ICollection<PairedClientPendingChangeSetDeleteItemFreeFormAttributeValue> PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetDeleteItemFreeFormAttribute.ItemFreeFormAttribute))]
    public virtual ICollection<PairedClientPendingChangeSetDeleteItemFreeFormAttribute> PairedClientPendingChangeSetDeleteItemFreeFormAttributes { get; set; }
  }
}
