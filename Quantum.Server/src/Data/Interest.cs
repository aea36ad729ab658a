/*
 * Maps a link between one Person and one Item, with an optional completion time, an optional due
 * time and an estimated duration. Estimate itself is not mapped. EstimateSeconds converts it to
 * and from whole seconds stored in a column named Estimate, so the database only ever sees that
 * integer.
 */
namespace Quantum.Server.Data {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class Interest {
    [Key]
    public Guid InterestId { get; set; }

    [Required]
    [Index(IsClustered = true)]
    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime InsertionTime { get; set; }

    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime? DeletionTime { get; set; }


    [Required]
    public Guid ItemId { get; set; }

    [ForeignKey(nameof(ItemId))]
    public virtual Item Item { get; set; }

    [Required]
    public Guid PersonId { get; set; }

    [ForeignKey(nameof(PersonId))]
    public virtual Person Person { get; set; }


    [InverseProperty(nameof(PairedClientPendingChangeSetCreateOrUpdateInterest.Interest))]
    public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdateInterest> PairedClientPendingChangeSetCreateOrUpdateInterests { get; set; }

    [InverseProperty(nameof(PairedClientPendingChangeSetDeleteInterest.Interest))]
    public virtual ICollection<PairedClientPendingChangeSetDeleteInterest> PairedClientPendingChangeSetDeleteInterests { get; set; }

    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime? Complete { get; set; }

    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime? Due { get; set; }

    [NotMapped]
    public TimeSpan? Estimate { get; set; }

    /// <summary>
    /// Casting TotalSeconds to int drops fractional seconds toward zero: 90.7 s stores 90 and -1.5
    /// s stores -1. An estimate must fit within int seconds, about 68 years, to round-trip
    /// unchanged.
    /// </summary>
    [Column(nameof(Estimate))]
    public int? EstimateSeconds {
      get => this.Estimate == null ? default(int?) : (int)this.Estimate.Value.TotalSeconds;
      set => this.Estimate = value == null ? default(TimeSpan?) : TimeSpan.FromSeconds(value.Value);
    }
  }
}
