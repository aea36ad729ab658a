/*
 * Entity Framework entity for a named grant that belongs to one team, with a required UTC
 * insertion time and an optional UTC deletion time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
   public class ApiAccessGrant
   {
      [Key]
      public Guid ApiAccessGrantId { get; set; }
      /// <summary>
      /// The clustered index orders rows by insertion time rather than by the Guid key.
      /// </summary>
      [Required]
      [Index(IsClustered = true)]
      [DateTimeKind(DateTimeKind.Utc)]
      public DateTime InsertionTime { get; set; }
      [DateTimeKind(DateTimeKind.Utc)]
      public DateTime? DeletionTime { get; set; }
      public Guid TeamId { get; set; }

      [ForeignKey(nameof(TeamId))]
      public virtual Team Team { get; set; }

      [Required]
      [MaxLength(100)]
      public string Name { get; set; }
   }
}
