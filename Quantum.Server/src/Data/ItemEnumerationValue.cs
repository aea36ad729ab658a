/*
 * Maps one named choice in the list of an ItemEnumeratedAttribute, with an insertion time and an
 * optional deletion time. Items select it through ItemEnumeratedAttributeValue.EnumerationValue,
 * and those rows are gathered in AttributeValues. Paired-client rows refer to it through the two
 * remaining collections.
 */
namespace Quantum.Server.Data {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class ItemEnumerationValue {
    [Key]
    public Guid ItemEnumerationValueId { get; set; }

    [Required]
    [Index(IsClustered = true)]
    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime InsertionTime { get; set; }

    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime? DeletionTime { get; set; }

    /// <summary>
    /// Each choice belongs to exactly one attribute, so lists of choices are not shared between
    /// attributes.
    /// </summary>
    [Required]
    public Guid ItemEnumeratedAttributeId { get; set; }

    [ForeignKey(nameof(ItemEnumeratedAttributeId))]
    public virtual ItemEnumeratedAttribute Attribute { get; set; }

    public string Name { get; set; }

    [InverseProperty(nameof(ItemEnumeratedAttributeValue.EnumerationValue))]
    public virtual ICollection<ItemEnumeratedAttributeValue> AttributeValues { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValue.ItemEnumerationValue))]
    public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValue> PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetDeleteItemEnumerationValue.ItemEnumerationValue))]
    public virtual ICollection<PairedClientPendingChangeSetDeleteItemEnumerationValue> PairedClientPendingChangeSetDeleteItemEnumerationValues { get; set; }
  }
}
