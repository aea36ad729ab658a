/*
 * Entity Framework entity for a team, the parent of its people, items, attribute definitions and
 * API access grants, identified by a unique Login. It holds Members* permission flags and a
 * MemberPeriodWindow that code sees as a TimeSpan while EF stores it as seconds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quantum.Server.Data
{
    public class Team
    {
        [Key]
        public Guid TeamId { get; set; }

        [Required]
        [Index(IsClustered = true)]
        [DateTimeKind(DateTimeKind.Utc)]
        public DateTime InsertionTime { get; set; }
        
        [InverseProperty("Team")]
        public virtual ICollection<ApiAccessGrant> ApiAccessGrants { get; set; }

        [InverseProperty("Team")]
        public virtual ICollection<ItemEnumeratedAttribute> ItemEnumeratedAttributes { get; set; }

        [InverseProperty("Team")]
        public virtual ICollection<ItemFreeFormAttribute> ItemFreeFormAttributes { get; set; }

        [InverseProperty("Team")]
        public virtual ICollection<Item> Items { get; set; }

        [InverseProperty("Team")]
        public virtual ICollection<Person> People { get; set; }

        [MaxLength(400)]
        public string DisabledReason { get; set; }
        
        /// <summary>
        /// MaxLength keeps the column a bounded string so the unique index can be built on it; the
        /// index rejects a second team with the same Login.
        /// </summary>
        [Required]
        [MaxLength(100)]
        [Index(IsUnique = true)]
        public string Login { get; set; }
        
        [NotMapped]
        public TimeSpan? MemberPeriodWindow { get; set; }

        /// <summary>
        /// Stored in the MemberPeriodWindow column. The getter truncates TotalSeconds to int, so
        /// 90.7 seconds stores 90 and 1.5 hours stores 5400. The setter turns null back into null
        /// and 3600 into one hour.
        /// </summary>
        [Column("MemberPeriodWindow")]
        public int? MemberPeriodWindowSeconds
        {
            get => (int?)MemberPeriodWindow?.TotalSeconds;
            set => MemberPeriodWindow = value.HasValue ? TimeSpan.FromSeconds(value.Value) : (TimeSpan?)null;
        }

        public bool MembersCanCreateAttributes { get; set; }

        public bool MembersCanCreateItems { get; set; }

        public bool MembersCanDeleteAttributes { get; set; }

        public bool MembersCanDeleteItems { get; set; }

        public bool MembersCanReadAllItems { get; set; }

        public bool MembersCanUpdateAttributes { get; set; }

        public bool MembersCanUpdateItems { get; set; }

        [Required]
        public string Name { get; set; }
    }
}
