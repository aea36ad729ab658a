/*
 * Immutable bundle of team settings for whatever consumes it: API access grants keyed by Guid,
 * lists of deleted attribute, enumeration value, interest, item, period and person ids, enumerated
 * attribute ids, an initialization change set, the login and name, an optional period window in
 * seconds, seven member permission flags and supervisor/supervisee pairs. The constructor stores
 * every argument in a getter-only property, so values cannot be reassigned after construction.
 */
using Quantum.Entities;
using System;
using System.Collections.Generic;

namespace Quantum.Server
{
    public class TeamTransactorParameters
    {
        /// <summary>
        /// Arguments are stored by reference with no null checks, no validation and no copying, so
        /// later changes to a caller's mutable collection show through these properties.
        /// </summary>
        public TeamTransactorParameters(IReadOnlyDictionary<Guid, string> apiAccessGrants, IReadOnlyList<Guid> deletedAttributeIds, IReadOnlyList<Guid> deletedEnumerationValueIds, IReadOnlyList<Guid> deletedInterestIds, IReadOnlyList<Guid> deletedItemIds, IReadOnlyList<Guid> deletedPeriodIds, IReadOnlyList<Guid> deletedPersonIds, IReadOnlyList<Guid> enumeratedAttributeIds, ChangeSet initializationChangeSet, string login, string name, int? memberPeriodWindowSeconds, bool membersCanCreateAttributes, bool membersCanCreateItems, bool membersCanDeleteAttributes, bool membersCanDeleteItems, bool membersCanReadAllItems, bool membersCanUpdateAttributes, bool membersCanUpdateItems, IEnumerable<(Guid supervisorMemberId, Guid superviseeMemberId)> supervisoryRelationships)
        {
            ApiAccessGrants = apiAccessGrants;
            DeletedAttributeIds = deletedAttributeIds;
            DeletedEnumerationValueIds = deletedEnumerationValueIds;
            DeletedInterestIds = deletedInterestIds;
            DeletedItemIds = deletedItemIds;
            DeletedPeriodIds = deletedPeriodIds;
            DeletedPersonIds = deletedPersonIds;
            EnumeratedAttributeIds = enumeratedAttributeIds;
            InitializationChangeSet = initializationChangeSet;
            Login = login;
            Name = name;
            MemberPeriodWindowSeconds = memberPeriodWindowSeconds;
            MembersCanCreateAttributes = membersCanCreateAttributes;
            MembersCanCreateItems = membersCanCreateItems;
            MembersCanDeleteAttributes = membersCanDeleteAttributes;
            MembersCanDeleteItems = membersCanDeleteItems;
            MembersCanReadAllItems = membersCanReadAllItems;
            MembersCanUpdateAttributes = membersCanUpdateAttributes;
            MembersCanUpdateItems = membersCanUpdateItems;
            SupervisoryRelationships = supervisoryRelationships;
        }

        public IReadOnlyDictionary<Guid, string> ApiAccessGrants { get; }
        public IReadOnlyList<Guid> DeletedAttributeIds { get; }
        public IReadOnlyList<Guid> DeletedEnumerationValueIds { get; }
        public IReadOnlyList<Guid> DeletedInterestIds { get; }
        public IReadOnlyList<Guid> DeletedItemIds { get; }
        public IReadOnlyList<Guid> DeletedPeriodIds { get; }
        public IReadOnlyList<Guid> DeletedPersonIds { get; }
        public IReadOnlyList<Guid> EnumeratedAttributeIds { get; }
        public ChangeSet InitializationChangeSet { get; }
        public string Login { get; }
        public string Name { get; }
        /// <summary>
        /// Null is stored as given; this class supplies no default in its place.
        /// </summary>
        public int? MemberPeriodWindowSeconds { get; }
        public bool MembersCanCreateAttributes { get; }
        public bool MembersCanCreateItems { get; }
        public bool MembersCanDeleteAttributes { get; }
        public bool MembersCanDeleteItems { get; }
        public bool MembersCanReadAllItems { get; }
        public bool MembersCanUpdateAttributes { get; }
        public bool MembersCanUpdateItems { get; }
        /// <summary>
        /// Each pair lists the supervisor member id first and the supervisee member id second.
        /// Because this is a plain IEnumerable, a lazy sequence is evaluated again on every
        /// enumeration.
        /// </summary>
        public IEnumerable<(Guid supervisorMemberId, Guid superviseeMemberId)> SupervisoryRelationships { get; }
    }
}
