/*
 * Maps a row that ties one PairedClient to one Person, with an insertion time. It is keyed by
 * (PairedClientId, PersonId) in that column order, so a client holds at most one such row per
 * person.
 */
namespace Quantum.Server.Data {
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class PairedClientPendingChangeSetDeletePerson {
    [Key]
    [Column(Order = 0)]
    public Guid PairedClientId { get; set; }

    [ForeignKey(nameof(PairedClientId))]
    public virtual PairedClient PairedClient { get; set; }

    [Key]
    [Column(Order = 1)]
    public Guid PersonId { get; set; }
    [ForeignKey(nameof(PersonId))]
    public virtual Person Person { get; set; }

    [Required]
    [Index(IsClustered = true)]
    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime InsertionTime { get; set; }
  }
}
