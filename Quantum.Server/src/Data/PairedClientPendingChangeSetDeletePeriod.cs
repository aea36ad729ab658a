/*
 * Maps a row that ties one PairedClient to one Period, with an insertion time. It is keyed by
 * (PairedClientId, PeriodId) in that column order, so a client holds at most one such row per
 * period.
 */
namespace Quantum.Server.Data {
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class PairedClientPendingChangeSetDeletePeriod {
    [Key]
    [Column(Order = 0)]
    public Guid PairedClientId { get; set; }

    [ForeignKey(nameof(PairedClientId))]
    public virtual PairedClient PairedClient { get; set; }

    [Key]
    [Column(Order = 1)]
    public Guid PeriodId { get; set; }
    [ForeignKey(nameof(PeriodId))]
    public virtual Period Period { get; set; }

    [Required]
    [Index(IsClustered = true)]
    [DateTimeKind(DateTimeKind.Utc)]
    public DateTime InsertionTime { get; set; }
  }
}
