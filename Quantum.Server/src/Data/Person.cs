/*
 * Entity Framework entity for a team member: each person belongs to one team through TeamId and
 * owns interests, periods and paired clients. Two SupervisoryRelationship collections expose both
 * sides of supervision. The remaining fields hold login credentials, admin and enabled flags, and
 * an optional UTC WentAway time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
    public class Person
    {
        [Key]
        public Guid PersonId { get; set; }

        [Required]
        [Index(IsClustered = true)]
        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime InsertionTime { get; set; }

        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime? DeletionTime { get; set; }

        [Required]
        public Guid TeamId { get; set; }
        [ForeignKey("TeamId")]
        public virtual Team Team { get; set; }
        
        [InverseProperty("Person")]
        public virtual ICollection<Interest> Interests { get; set; }
        
        [InverseProperty("Person")]
        public virtual ICollection<Period> Periods { get; set; }

        [InverseProperty("Person")]
        public virtual ICollection<PairedClient> PairedClients { get; set; }
        
        /// <summary>
        /// Both collections point at SupervisoryRelationship, so InverseProperty pairs Supervisees
        /// with its Supervisor navigation and Supervisors with Supervisee; EF cannot tell which is
        /// which by convention.
        /// </summary>
        [InverseProperty("Supervisor")]
        public virtual ICollection<SupervisoryRelationship> Supervisees { get; set; }

        [InverseProperty("Supervisee")]
        public virtual ICollection<SupervisoryRelationship> Supervisors { get; set; }

        [InverseProperty("Person")]
        public virtual ICollection<PairedClientPendingChangeSetCreateOrUpdatePerson> PairedClientPendingChangeSetCreateOrUpdatePeople { get; set; }

        [InverseProperty("Person")]
        public virtual ICollection<PairedClientPendingChangeSetDeletePerson> PairedClientPendingChangeSetDeletePeople { get; set; }
        
        public bool IsAdmin { get; set; }
        
        public bool IsEnabled { get; set; }

        [Required]
        [MaxLength(100)]
        public string Login { get; set; }
        
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Password is kept as bytes, not text, capped at 16 by MaxLength; PasswordSalt and
        /// PasswordRounds sit beside it in the same row.
        /// </summary>
        [Required]
        [MaxLength(16)]
        public byte[] Password { get; set; }

        [Required]
        [MaxLength(16)]
        public byte[] PasswordSalt { get; set; }

        public int PasswordRounds { get; set; }

        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime? WentAway { get; set; }
    }
}
