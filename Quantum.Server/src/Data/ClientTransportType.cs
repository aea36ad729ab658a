/*
 * Lookup entity of transport types keyed by a byte, with required unique names of up to 200
 * characters; ClientSessions is the inverse side of ClientSession.ClientTransportType.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
   public class ClientTransportType
   {
      [Key]
      public byte ClientTransportTypeId { get; set; }
      [Required]
      [MaxLength(200)]
      [Index(IsUnique = true)]
      public string Name { get; set; }

      [InverseProperty(nameof(Data.ClientSession.ClientTransportType))]
      public virtual ICollection<ClientSession> ClientSessions { get; set; }
   }
}
