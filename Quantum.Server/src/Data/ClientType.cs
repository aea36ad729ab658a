/*
 * Lookup entity of client types keyed by a byte, with required unique names of up to 200
 * characters; PairedClients is the inverse side of PairedClient.ClientType.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
   public class ClientType
   {
      [Key]
      public byte ClientTypeId { get; set; }
      [Required]
      [MaxLength(200)]
      [Index(IsUnique = true)]
      public string Name { get; set; }

      [InverseProperty(nameof(Data.PairedClient.ClientType))]
      public virtual ICollection<PairedClient> PairedClients { get; set; }
   }
}
