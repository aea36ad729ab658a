/*
 * Entity Framework entity for one session of a paired client, holding its UTC start, optional UTC
 * end, IP address text and optional transport type, plus a required UTC insertion time that the
 * rows cluster on.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
   public class ClientSession
   {
      [Key]
      public Guid ClientSessionId { get; set; }
      [Required]
      [Index(IsClustered = true)]
      [DateTimeKind(DateTimeKind.Utc)]
      public DateTime InsertionTime { get; set; }
      public Guid PairedClientId { get; set; }

      [ForeignKey(nameof(PairedClientId))]
      public virtual PairedClient PairedClient { get; set; }

      /// <summary>
      /// Nullable, so a session can be saved with no transport type; the byte type matches
      /// ClientTransportType's key.
      /// </summary>
      public byte? ClientTransportTypeId { get; set; }

      [ForeignKey(nameof(ClientTransportTypeId))]
      public virtual ClientTransportType ClientTransportType { get; set; }

      [DateTimeKind(DateTimeKind.Utc)]
      public DateTime Start { get; set; }
      [DateTimeKind(DateTimeKind.Utc)]
      public DateTime? End { get; set; }
      public string IpAddress { get; set; }
   }
}
