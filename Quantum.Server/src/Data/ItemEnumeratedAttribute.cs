/*
 * Maps a team-scoped attribute whose values come from a list of choices. ItemEnumerationValue rows
 * point back to it through ItemEnumeratedAttributeId, and each ItemEnumeratedAttributeValue
 * records which of those choices one Item has for it. The remaining collections are inverse ends
 * of paired-client rows that reference this attribute.
 */
namespace Quantum.Server.Data {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class ItemEnumeratedAttribute {
    [Key]
    public Guid ItemEnumeratedAttributeId { get; set; }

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
    /// Holds at most one row per item, because ItemEnumeratedAttributeValue is keyed by ItemId and
    /// this attribute's id.
    /// </summary>
    [InverseProperty(nameof(ItemEnumeratedAttributeValue.Attribute))]
    public virtual ICollection<ItemEnumeratedAttributeValue> AttributeValues { get; set; }

    /// <summary>
    /// These four collections pair with the ItemEnumeratedAttribute navigation on each row type.
    /// The delete-attribute row is keyed by client and attribute, so a client holds at most one per
    /// attribute. The delete-value row is keyed by client, item and attribute.
    /// </summary>
    [InverseProperty(nameof(PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue.ItemEnumeratedAttribute))]
    public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue> PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttribute.ItemEnumeratedAttribute))]
    public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttribute> PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue.ItemEnumeratedAttribute))]
    public virtual ICollection<PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue> PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetDeleteItemEnumeratedAttribute.ItemEnumeratedAttribute))]
    public virtual ICollection<PairedClientPendingChangeSetDeleteItemEnumeratedAttribute> PairedClientPendingChangeSetDeleteItemEnumeratedAttributes { get; set; }
  }
}
