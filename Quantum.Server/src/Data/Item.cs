/*
 * Maps an item that belongs to one Team and has a name and notes. Each collection is the inverse
 * end of a foreign key declared on another entity: attribute values, interests, periods, and the
 * paired-client rows that refer to this item. Each InverseProperty names the navigation on the
 * other type, so Entity Framework treats both ends as one relationship.
 */
namespace Quantum.Server.Data {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class Item {
    [Key]
    public Guid ItemId { get; set; }

    /// <summary>
    /// Requests a clustered index on InsertionTime, so rows are stored in order of insertion time.
    /// </summary>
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

    /// <summary>
    /// Holds at most one row per enumerated attribute for this item, because
    /// ItemEnumeratedAttributeValue is keyed by ItemId plus the attribute id. The same holds for
    /// FreeFormAttributeValues below.
    /// </summary>
    [InverseProperty(nameof(ItemEnumeratedAttributeValue.Item))]
    public virtual ICollection<ItemEnumeratedAttributeValue> EnumeratedAttributeValues { get; set; }

    [InverseProperty(nameof(ItemFreeFormAttributeValue.Item))]
    public virtual ICollection<ItemFreeFormAttributeValue> FreeFormAttributeValues { get; set; }

    [InverseProperty(nameof(Interest.Item))]
    public virtual ICollection<Interest> Interests { get; set; }

    [InverseProperty(nameof(Period.Item))]
    public virtual ICollection<Period> Periods { get; set; }

    public string Name { get; set; }

    public string Notes { get; set; }

    /// <summary>
    /// The six paired-client collections below pair with the Item navigation on each row type. A
    /// PairedClientPendingChangeSetDeleteItem row is keyed by PairedClientId and ItemId, so each
    /// paired client has at most one such row per item.
    /// </summary>
    [InverseProperty(nameof(PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue.Item))]
    public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue> PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue.Item))]
    public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue> PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetCreateOrUpdateItem.Item))]
    public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateItem> PairedClientPendingChangeSetCreateOrUpdateItems { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue.Item))]
    public virtual ICollection<PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue> PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetDeleteItemFreeFormAttributeValue.Item))]
    public virtual ICollection<PairedClientPendingChangeSetDeleteItemFreeFormAttributeValue> PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetDeleteItem.Item))]
    public virtual ICollection<PairedClientPendingChangeSetDeleteItem> PairedClientPendingChangeSetDeleteItems { get; set; }
  }
}
