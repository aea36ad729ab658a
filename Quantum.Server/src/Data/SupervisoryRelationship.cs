/*
 * Join entity linking a supervisor Person to a supervisee Person, keyed by the pair of their ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
    public class SupervisoryRelationship
    {
        /// <summary>
        /// EF6 needs Column Order when [Key] marks several properties; the key allows one row per
        /// ordered pair, so (A, B) and (B, A) are separate rows.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public Guid SupervisorId { get; set; }
        
        [ForeignKey("SupervisorId")]
        public virtual Person Supervisor { get; set; }
        
        [Key]
        [Column(Order = 1)]
        public Guid SuperviseeId { get; set; }

        [ForeignKey("SuperviseeId")]
        public virtual Person Supervisee { get; set; }

        [Required]
        [Index(IsClustered = true)]
        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime InsertionTime { get; set; }
    }
}
