/*
 * Keeps one person's server-side state: admin and enabled flags, lowercase login, PBKDF2 password
 * hash, supervision links, and which client session holds timing control. That state is loaded
 * from BackingStore on connect, and admin, enabled, login and password changes are written back
 * through it. For a non-admin, snapshots and applied change sets are narrowed to that person plus
 * everyone reachable through supervisee links. When the team does not let members read all items,
 * they are narrowed further to items on which one of those people has an interest. Work runs
 * inside the base flow-stack locks, plus a per-person async lock around access-scope work that
 * nested calls in the same async flow share rather than re-acquire. Admin changes re-run scope
 * initialization, which diffs a before-snapshot against the new view and forces that difference
 * onto each paired client.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;
using Quantum.Entities;
using Quantum.Transport;

namespace Quantum.Server
{

    using SPersonInitiatedChangeSet = Entities.PersonInitiatedChangeSet;

    /// <summary>
    /// Registered under a TeamTransactor, which it reaches through GetRegistrarAsync, and acts as
    /// registrar for its own PairedClientTransactor and ClientSessionTransactor registrants. It
    /// also passes itself to Security as the person info when vetting incoming change sets.
    /// </summary>
    public class PersonTransactor
        : Transactor, ISecurityPersonInfoProvider
    {

        #region Used by client

        #region Properties

        /// <summary>
        /// Fixed at construction; it keys the static ById registry, fills in change sets that
        /// arrive without a person ID, and is added to the supervisee set to form "supervisees and
        /// self" in every scoping step.
        /// </summary>
        public Guid PersonId { get; }

        public bool IsAdmin => _IsAdmin;

        /// <summary>
        /// Persists the flag, then rebuilds this person's access scope, then tells clients about
        /// admin lists. Own sessions get a null list when admin is lost, and every current admin's
        /// sessions get the full list of admin IDs. The whole sequence holds the stability lock and
        /// the read data lock.
        /// </summary>
        public Task SetIsAdminAsync( bool value )
            => StabilityLockFlowStackAsync
                ( () => ReadLockDataAsync
                    ( async () =>
                        {
                            // The store write comes first, so if it fails the in-memory flag, the
                            // scope and the clients are left as they were.
                            await BackingStore.Current.CommitPersonIsAdminAsync( PersonId, value ).ConfigureAwait( false );
                            // This snapshot must be taken before _IsAdmin changes, so it reflects
                            // what the person could see under the old rights. It becomes
                            // previousFrame for InitializeControlledAccessScopeAsync, which diffs
                            // it against the new view. For example, a demoted admin's full frame
                            // minus the scoped frame yields the removals pushed to each paired
                            // client.
                            var state = await SnapshotAsync().ConfigureAwait( false );
                            // True only for a true-to-false change; promoting, or setting the same
                            // value again, leaves it false and skips the null admin list below.
                            var iLostAdmin = _IsAdmin && !value;
                            _IsAdmin = value;
                            await InitializeControlledAccessScopeAsync( state ).ConfigureAwait( false );
                            var plexus = (Plexus)Host.Current.FlowStacksManager;

                            if ( iLostAdmin )
                            {
                                // Sessions of a person who just lost admin receive a null admin
                                // list; the loop further down only reaches sessions of people who
                                // are admins now.
                                var myCsts = await GetRegistrantsAsync<ClientSessionTransactor>().ConfigureAwait( false );

                                foreach ( var cst in myCsts )
                                {
                                    await plexus.RaiseClientSessionAdminIdsChangedAsync( cst.ClientSessionId, null ).ConfigureAwait( false );
                                }
                            }

                            // The admin query runs after _IsAdmin was assigned, so a newly
                            // promoted person is included and a newly demoted one is not.
                            var teamTransactor = await GetRegistrarAsync<TeamTransactor>().ConfigureAwait( false );
                            var admins = await teamTransactor.GetRegistrantsAsync<PersonTransactor>( t => t.IsAdmin ).ConfigureAwait( false );
                            var adminIds = admins.Select( t => t.PersonId ).ToArray();

                            // Every session of every admin gets the same array. For example, with
                            // admins A and B and C being promoted, the sessions of A, B and C all
                            // receive [A, B, C]; sessions of non-admins receive nothing here.
                            foreach ( var admin in admins )
                            {
                                var csts = await admin.GetRegistrantsAsync<ClientSessionTransactor>().ConfigureAwait( false );

                                foreach ( var cst in csts )
                                {
                                    await plexus.RaiseClientSessionAdminIdsChangedAsync( cst.ClientSessionId, adminIds ).ConfigureAwait( false );
                                }
                            }
                        }
                    )
                );

        /// <summary>
        /// Seeded from the stored person record in OnConnectedAsync; it chooses between the full
        /// and the scoped snapshot paths and is compared with HadAdmin to detect a lost admin
        /// right.
        /// </summary>
        private bool _IsAdmin;

        public bool IsEnabled => _IsEnabled;

        /// <summary>
        /// Writes the flag to the store, disconnects this person's client sessions only on a
        /// true-to-false change, and then updates the in-memory flag that PairClientAsync checks.
        /// </summary>
        public async Task SetIsEnabledAsync( bool value )
        {
            // Computed from the old value before the store write. Enabling, or disabling an
            // already disabled person, only writes the store and disconnects nothing.
            var disconnect = _IsEnabled && !value;
            await BackingStore.Current.CommitPersonIsEnabledAsync( PersonId, value ).ConfigureAwait( false );

            if ( disconnect )
            {
                // Each client session registered under this person is disconnected under the
                // alteration lock, with TerminatedByAdministrator as the reason.
                await AlterationLockFlowStackAsync
                    ( async () =>
                        {
                            var csts = await GetRegistrantsAsync<ClientSessionTransactor>().ConfigureAwait( false );

                            foreach ( var cst in csts )
                            {
                                await cst.DisconnectAsync( DisconnectReason.TerminatedByAdministrator ).ConfigureAwait( false );
                            }
                        }
                    );
            }

            // Assigned only after the store write and any disconnects have finished.
            _IsEnabled = value;
        }

        private bool _IsEnabled;

        public string Login => _Login;

        /// <summary>
        /// Logins are lowercased before both the check and the store, so "Alice" and "alice"
        /// collide. A blank or whitespace-only value is rejected before any lock is taken. The
        /// uniqueness check runs under the stability lock against the other persons registered
        /// under the same team; only after it passes is the login committed and cached.
        /// </summary>
        public async Task SetLoginAsync( string value )
        {
            var newLogin = Convert.ToString( value ).ToLowerInvariant();

            if ( string.IsNullOrWhiteSpace( newLogin ) )
            {
                throw new CannotBeBlankException( "Login cannot be blank" );
            }

            await StabilityLockFlowStackAsync( _SetLogin );
            await BackingStore.Current.CommitPersonLoginAsync( PersonId, newLogin ).ConfigureAwait( false );
            _Login = newLogin;

            async Task _SetLogin()
            {
                var teamTransactor = await GetRegistrarAsync<TeamTransactor>().ConfigureAwait( false );
                var persons = await teamTransactor.GetRegistrantsAsync<PersonTransactor>().ConfigureAwait( false );

                // Excluding this person lets a person re-save their own current login. Other
                // persons' logins are already lowercase, because OnConnectedAsync and this method
                // both lowercase them.
                if ( persons.Except( new[] { this } ).Any( pt => pt.Login == newLogin ) )
                {
                    throw new LoginAlreadyInUseException();
                }
            }
        }

        private string _Login;

        /// <summary>
        /// Holds the derived PBKDF2 bytes, not the clear password; PasswordRounds and PasswordSalt
        /// are the inputs needed to recompute it in VerifyPassword.
        /// </summary>
        public byte[] Password => _Password;

        public int? PasswordRounds => _PasswordRounds;

        public byte[] PasswordSalt => _PasswordSalt;

        /// <summary>
        /// Holds only the direct supervisees. GetSuperviseesAsync follows these links transitively
        /// across the team.
        /// </summary>
        public Guid[] SuperviseeIds => _SuperviseeIds;

        public Guid[] SupervisorIds => _SupervisorIds;

        #endregion

        #region Methods

        /// <summary>
        /// A disabled person is refused before any password check. The password check is skipped
        /// only when a non-empty shadow pairing password is configured and matches exactly;
        /// otherwise VerifyPassword throws on an unset or wrong password. Then, under the
        /// alteration lock, a new PairedClientTransactor is connected and its IDs are returned with
        /// the person's permissions and scope.
        /// </summary>
        public async Task<ClientPaired> PairClientAsync( string password, string name, ClientType? clientType )
        {
            if ( !_IsEnabled )
            {
                throw new PersonAccessDisabledException();
            }

            var shadowPairingPassword = Configuration.Config.Current.ShadowPairingPassword;

            if ( string.IsNullOrEmpty( shadowPairingPassword ) || password != shadowPairingPassword )
            {
                VerifyPassword( password );
            }

            var result = await AlterationLockFlowStackAsync
                ( async () =>
                    {
                        // The new paired client becomes a registrant of this person; its LastSync
                        // and PairedClientId are copied into the reply.
                        var pct = await ConnectAsync( new PairedClientTransactor( name, clientType ) );
                        var teamTransactor = await GetRegistrarAsync<TeamTransactor>().ConfigureAwait( false );
                        var supervisees = await GetSuperviseesAsync().ConfigureAwait( false );

                        // Only admins get the list of team admin IDs, and
                        // ExtrapolatedSuperviseeIds is null rather than empty when the person
                        // supervises nobody, directly or indirectly.
                        var pc = new ClientPaired
                        {
                            AdminIds = IsAdmin
                                ? ( await teamTransactor.GetRegistrantsAsync<PersonTransactor>( t => t.IsAdmin )
                                                        .ConfigureAwait( false ) ).Select( t => t.PersonId ).ToArray()
                                : null,
                            ExtrapolatedSuperviseeIds = ( supervisees?.Count ?? 0 ) > 0 ? supervisees : null,
                            LastSync = pct.LastSync,
                            PairedClientId = pct.PairedClientId,
                            Permissions = teamTransactor.GetPermissions(),
                            PersonId = PersonId
                        };

                        return pc;
                    }
                ).ConfigureAwait( false );

            return result;
        }

        /// <summary>
        /// Null or empty input is rejected, but a whitespace password is accepted. The
        /// Rfc2898DeriveBytes constructor that takes a salt size makes a fresh random 16-byte salt
        /// on each call, so setting the same password twice stores different hashes. It runs 2048
        /// iterations and keeps 16 derived bytes; the store is written before the cached copies.
        /// </summary>
        public async Task SetPasswordAsync( string password )
        {
            if ( string.IsNullOrEmpty( password ) )
            {
                throw new CannotBeBlankException( "Password cannot be blank" );
            }

            using ( var deriveBytes = new Rfc2898DeriveBytes( password, PasswordSaltBytes, DefaultPasswordRounds ) )
            {
                var hashedPassword = deriveBytes.GetBytes( PasswordBytes );
                // The iteration count and salt are read back from the same instance, so the stored
                // and cached values are exactly the inputs that produced hashedPassword.
                var rounds = deriveBytes.IterationCount;
                var salt = deriveBytes.Salt;
                await BackingStore.Current.CommitPersonPasswordAsync( PersonId, hashedPassword, rounds, salt ).ConfigureAwait( false );
                _Password = hashedPassword;
                _PasswordRounds = deriveBytes.IterationCount;
                _PasswordSalt = deriveBytes.Salt;
            }
        }

        /// <summary>
        /// Both lists or neither must be given. With neither, both sides become empty arrays. With
        /// both, each is copied into a new array. With only one, the call throws and the current
        /// values stay unchanged.
        /// </summary>
        public void SetSupervision( IEnumerable<Guid> superviseeIds = null, IEnumerable<Guid> supervisorIds = null )
        {
            if ( superviseeIds == null && supervisorIds == null )
            {
                _SuperviseeIds = new Guid[0];
                _SupervisorIds = new Guid[0];
                return;
            }

            if ( superviseeIds != null && supervisorIds != null )
            {
                _SuperviseeIds = superviseeIds.ToArray();
                _SupervisorIds = supervisorIds.ToArray();
                return;
            }

            throw new InvalidOperationException( "Must either supply both supervisees and supervisors, or neither" );
        }

        /// <summary>
        /// The current controller is the session whose entry has the latest timestamp. Removing a
        /// session that is not the controller changes nothing else. For example, with A at 10:00
        /// and B at 10:05, abdicating B hands control to A, stamps A with the current time and
        /// raises a designation event for A; abdicating A first would just drop A.
        /// </summary>
        public Task AbdicateTimingControlAsync( Guid clientSessionId )
            => StabilityLockFlowStackAsync
                ( async () =>
                    {
                        using ( await timingControlAccess.LockAsync().ConfigureAwait( false ) )
                        {
                            // FirstOrDefault gives Guid.Empty when the map is empty, so an empty
                            // map never compares equal to a real session ID.
                            var wasTimingController = timingControllers.OrderByDescending ( kv => kv.Value )
                                                                       .Select ( kv => kv.Key )
                                                                       .FirstOrDefault();

                            // Remove on an absent key is a no-op, so abdicating an unknown session
                            // is harmless.
                            timingControllers.Remove( clientSessionId );

                            if ( wasTimingController == clientSessionId )
                            {
                                var nextTimingController = timingControllers.OrderByDescending ( kv => kv.Value )
                                                                            .Select ( kv => kv.Key )
                                                                            .FirstOrDefault();

                                // Guid.Empty here means no session is left to take over, so no
                                // designation event is raised.
                                if ( nextTimingController != default(Guid) )
                                {
                                    timingControllers[ nextTimingController ] = DateTime.UtcNow;
                                    var plexus = (Plexus)Host.Current.FlowStacksManager;

                                    await plexus.RaiseClientSessionTimingControlDesignatedAsync( nextTimingController ).ConfigureAwait( false );
                                }
                            }
                        }
                    }
                );

        /// <summary>
        /// The caller always ends up with the latest timestamp and so becomes the controller. Every
        /// call holds timingControlAccess, so concurrent takes and abdications see a consistent
        /// map.
        /// </summary>
        public Task TakeTimingControlAsync( Guid clientSessionId )
            => StabilityLockFlowStackAsync
                ( async () =>
                    {
                        using ( await timingControlAccess.LockAsync().ConfigureAwait( false ) )
                        {
                            var now = DateTime.UtcNow;
                            var wasOurs = timingControllers.OrderByDescending ( kv => kv.Value )
                                                           .Select ( kv => kv.Key )
                                                           .FirstOrDefault();

                            // A session that already holds control just has its timestamp
                            // refreshed. An older entry for the same session is removed before
                            // Add, because Dictionary.Add throws on an existing key.
                            if ( wasOurs == clientSessionId )
                            {
                                timingControllers[ clientSessionId ] = now;
                            }
                            else
                            {
                                timingControllers.Remove( clientSessionId );
                                timingControllers.Add( clientSessionId, now );
                            }

                            // The lost event goes to whichever session held control before this
                            // call, whenever the map had any entry. That session may be the
                            // caller's own when it already held control.
                            if ( wasOurs != default(Guid) )
                            {
                                var plexus = (Plexus)Host.Current.FlowStacksManager;

                                await plexus.RaiseClientSessionTimingControlLostAsync( wasOurs ).ConfigureAwait( false );
                            }
                        }
                    }
                );

        /// <summary>
        /// Throws if no salt or no round count is stored, and otherwise throws when the derived
        /// bytes differ; returning normally means the password matched. It uses the stored rounds
        /// and salt rather than the current defaults, so hashes made with any earlier settings
        /// still verify.
        /// </summary>
        public void VerifyPassword( string password )
        {
            if ( ( _PasswordSalt?.Length ?? 0 ) == 0 || ( _PasswordRounds ?? 0 ) == 0 )
            {
                throw new PasswordNotSetException();
            }

            using ( var deriveBytes = new Rfc2898DeriveBytes( password, _PasswordSalt, _PasswordRounds.Value ) )
            {
                // Recomputes 16 bytes with the same length as SetPasswordAsync and compares them
                // element by element with the cached hash.
                var attempt = deriveBytes.GetBytes( PasswordBytes );
                var passwordMatches = attempt.SequenceEqual( _Password );

                if ( !passwordMatches )
                {
                    throw new PasswordIncorrectException();
                }
            }
        }

        /// <summary>
        /// Returns a new set each call, holding direct and indirect supervisees of the team's
        /// persons. For example, if A supervises B and B supervises C, A gets {B, C}. If B also
        /// supervises A, the cycle stops after one revisit, and A's own ID ends up in the result.
        /// IDs of persons not registered under the team are included but not followed further.
        /// </summary>
        public Task<HashSet<Guid>> GetSuperviseesAsync() 
            => StabilityLockFlowStackAsync
                ( async () =>
                    {
                        var teamTransactor = await GetRegistrarAsync<TeamTransactor>().ConfigureAwait( false );
                        // Builds a lookup of the team's person transactors by PersonId;
                        // ToDictionary throws if two registrants share a PersonId.
                        var pts = ( await teamTransactor.GetRegistrantsAsync<PersonTransactor>().ConfigureAwait( false ) ).ToDictionary ( t => t.PersonId, t => t );
                        HashSet<Guid> personIds = new HashSet<Guid>();
                        HashSet<Guid> scannedPersonIds = new HashSet<Guid>();
                        Scan( this );

                        return personIds;

                        void Scan( PersonTransactor pt )
                        {
                            personIds.UnionWith( pt.SuperviseeIds );

                            // The scanned set makes each supervisee's links expand at most once,
                            // which is what makes cycles terminate.
                            foreach ( var id in pt.SuperviseeIds
                                                  .Where ( id => !scannedPersonIds.Contains( id ) ) )
                            {
                                scannedPersonIds.Add( id );

                                if ( pts.TryGetValue( id, out var t ) )
                                {
                                    Scan( t );
                                }
                            }
                        }
                    }
                );

        /// <summary>
        /// A process-wide registry of connected persons. Entries are added in OnConnectedAsync only
        /// after the stored record has loaded, and removed in OnDisconnectedAsync. TryAdd leaves an
        /// existing entry for the same ID in place.
        /// </summary>
        public static ConcurrentDictionary<Guid, PersonTransactor> ById = new ConcurrentDictionary<Guid, PersonTransactor>();
        private Guid[] _SuperviseeIds;
        private Guid[] _SupervisorIds;

        /// <summary>
        /// Locks are nested as stability, then read data, then controlled access scope. A non-admin
        /// gets the team's snapshot cut down by GetScopedFrameAsync; an admin gets the base
        /// snapshot unchanged.
        /// </summary>
        public override Task<Frame> SnapshotAsync()
            => StabilityLockFlowStackAsync
                ( () => ReadLockDataAsync
                    ( () => LockControlledAccessScopeAsync
                        ( async () =>
                            {
                                if ( !IsAdmin )
                                {
                                    var frame = await Registrar.SnapshotAsync().ConfigureAwait( false );
                                    var result = await GetScopedFrameAsync( frame );

                                    return result;
                                }
                                else
                                {
                                    var frame = await base.SnapshotAsync().ConfigureAwait( false );

                                    return frame;
                                }
                            }
                        )
                    )
                );

        /// <summary>
        /// The indexed counterpart of SnapshotAsync, with the same lock nesting and the same admin
        /// or non-admin split.
        /// </summary>
        public override Task<IndexedFrame> IndexedSnapshotAsync()
            => StabilityLockFlowStackAsync
                ( () => ReadLockDataAsync
                    ( () => LockControlledAccessScopeAsync
                        ( async () =>
                            {
                                if ( !IsAdmin )
                                {
                                    var frame = await Registrar.IndexedSnapshotAsync().ConfigureAwait( false );
                                    var result = await GetScopedIndexedFrameAsync( frame );

                                    return result;
                                }
                                else
                                {
                                    var frame = await base.IndexedSnapshotAsync().ConfigureAwait( false );

                                    return frame;
                                }
                            }
                        )
                    )
                );

        /// <summary>
        /// Builds the visible set as supervisees plus self. If the team lets members read all
        /// items, only interests, periods and period timings are filtered, by owning person, and no
        /// item or attribute-value predicate is passed. Otherwise an item is visible only if
        /// someone in the set has an interest in it. For example, with self P and supervisee S, an
        /// item where only S has an interest is visible, while an item where only an outside person
        /// O has one is hidden, and so is O's interest on S's item.
        /// </summary>
        private Task<Frame> GetScopedFrameAsync( Frame underlyingFrame )
            => StabilityLockFlowStackAsync
                ( async () =>
                    {
                        var teamTransactor = await GetRegistrarAsync<TeamTransactor>().ConfigureAwait( false );
                        var superviseeIds = await GetSuperviseesAsync().ConfigureAwait( false );
                        var superviseesAndSelf = new HashSet<Guid>( superviseeIds );
                        superviseesAndSelf.Add( PersonId );

                        if ( teamTransactor.MembersCanReadAllItems )
                        {
                            return underlyingFrame.GetSubset
                                ( interestIdPredicate: id => superviseesAndSelf.Contains( underlyingFrame.Interests[ id ].PersonId ),
                                  periodIdPredicate: id => superviseesAndSelf.Contains( underlyingFrame.Periods[ id ].PersonId ),
                                  periodTimingPredicate: id => superviseesAndSelf.Contains( underlyingFrame.Periods[ id ].PersonId )
                                );
                        }

                        // Visible items are derived from interests alone. An item with periods but
                        // no interest from anyone in the set is therefore not visible.
                        var visibleItemIds = new HashSet<Guid> ( underlyingFrame.Interests
                                                                                .Where ( i => superviseesAndSelf.Contains( i.Value.PersonId ) )
                                                                                .Select ( i => i.Value.ItemId ) );
                        
                        // Attribute values are kept by their object ID. Interests and periods need
                        // both a visible item and an owner in the set, so a visible item can still
                        // have hidden interests and periods belonging to others.
                        return underlyingFrame.GetSubset
                            ( attributeValueKeyPredicate: key => visibleItemIds.Contains( key.ObjectId ),
                              interestIdPredicate: id => visibleItemIds.Contains( underlyingFrame.Interests[ id ].ItemId )
                                              && superviseesAndSelf.Contains( underlyingFrame.Interests[ id ].PersonId ),
                              itemIdPredicate: id => visibleItemIds.Contains( id ),
                              periodIdPredicate: id => visibleItemIds.Contains( underlyingFrame.Periods[ id ].ItemId )
                                            && superviseesAndSelf.Contains( underlyingFrame.Periods[ id ].PersonId ),
                              periodTimingPredicate: id =>
                                                  {
                                                      var p = underlyingFrame.Periods[ id ];

                                                      return visibleItemIds.Contains( p.ItemId )
                                                          && superviseesAndSelf.Contains( p.PersonId );
                                                  }
                            );
                    }
                );

        /// <summary>
        /// Applies exactly the same filters as GetScopedFrameAsync to an IndexedFrame; the two must
        /// change together, or the indexed and plain snapshots would disagree about what a person
        /// sees.
        /// </summary>
        private Task<IndexedFrame> GetScopedIndexedFrameAsync( IndexedFrame underlyingFrame )
            => StabilityLockFlowStackAsync
                ( async () =>
                    {
                        var teamTransactor = await GetRegistrarAsync<TeamTransactor>().ConfigureAwait( false );
                        var superviseeIds = await GetSuperviseesAsync().ConfigureAwait( false );
                        var superviseesAndSelf = new HashSet<Guid>( superviseeIds );
                        superviseesAndSelf.Add( PersonId );

                        if ( teamTransactor.MembersCanReadAllItems )
                        {
                            return underlyingFrame.GetSubset
                                ( interestIdPredicate: id => superviseesAndSelf.Contains( underlyingFrame.Interests[ id ].PersonId ),
                                  periodIdPredicate: id => superviseesAndSelf.Contains( underlyingFrame.Periods[ id ].PersonId ),
                                  periodTimingPredicate: id => superviseesAndSelf.Contains( underlyingFrame.Periods[ id ].PersonId )
                                );
                        }

                        var visibleItemIds = new HashSet<Guid>
                            ( underlyingFrame.Interests
                                             .Where ( i => superviseesAndSelf.Contains( i.Value.PersonId ) )
                                             .Select ( i => i.Value.ItemId ) );
                        
                        return underlyingFrame.GetSubset
                            ( attributeValueKeyPredicate: key => visibleItemIds.Contains( key.ObjectId ),
                              interestIdPredicate: id => visibleItemIds.Contains( underlyingFrame.Interests[ id ].ItemId )
                                              && superviseesAndSelf.Contains( underlyingFrame.Interests[ id ].PersonId ),
                              itemIdPredicate: id => visibleItemIds.Contains( id ),
                              periodIdPredicate: id => visibleItemIds.Contains( underlyingFrame.Periods[ id ].ItemId )
                                            && superviseesAndSelf.Contains( underlyingFrame.Periods[ id ].PersonId ),
                              periodTimingPredicate: id =>
                                                  {
                                                      var p = underlyingFrame.Periods[ id ];

                                                      return visibleItemIds.Contains( p.ItemId )
                                                          && superviseesAndSelf.Contains( p.PersonId );
                                                  }
                            );
                    }
                );

        /// <summary>
        /// On the first call it only stops an out-of-scope timing period and marks the scope
        /// initialized. On later calls it also pushes supervisees, clears admin lists after a lost
        /// admin right, and forces the difference between previousFrame and the new snapshot onto
        /// every paired client. HadAdmin is updated at the end of every call.
        /// </summary>
        public Task InitializeControlledAccessScopeAsync( Frame previousFrame = null )
            => StabilityLockFlowStackAsync
                ( () => LockControlledAccessScopeAsync
                    ( async () =>
                        {
                            var teamTransactor = await GetRegistrarAsync<TeamTransactor>().ConfigureAwait( false );
                            // AsyncLazy computes the supervisee set at most once per call, only
                            // when a branch first awaits it, and both branches below share that
                            // single result.
                            var getSupervisees = new AsyncLazy<HashSet<Guid>> ( () => GetSuperviseesAsync() );

                            // Only the first call may omit previousFrame; later calls need it to
                            // compute the difference sent to clients.
                            if ( ControlledAccessScopeInitialized && previousFrame == null )
                            {
                                throw new ArgumentNullException ( nameof( previousFrame ), "previousFrame cannot be null if controlled access scope has already been initialized" );
                            }

                            // True only on a re-initialization where the person was admin at the
                            // last call and is not now. For example, with HadAdmin true and
                            // _IsAdmin false after a demotion, it is true; it is always false on
                            // the first call.
                            bool wasAdmin = ControlledAccessScopeInitialized && !_IsAdmin && HadAdmin;

                            if ( !_IsAdmin )
                            {
                                // The team's unscoped indexed snapshot, so the timing period can
                                // be found even if the person can no longer see its item.
                                var myFrame = await Registrar.IndexedSnapshotAsync().ConfigureAwait( false );

                                // If we can see only limited periods, and the timing period is not one of the periods we can see, then stop timing.
                                if ( !teamTransactor.MembersCanReadAllItems
                                     && myFrame.TimingByPersonId.TryGetValue( PersonId, out var timingPeriodId ) )
                                {
                                    HashSet<Guid> superviseesAndSelf;

                                    {
                                        var supervisees = await getSupervisees.Task.ConfigureAwait( continueOnCapturedContext: false );

                                        superviseesAndSelf = new HashSet<Guid> ( supervisees );
                                        superviseesAndSelf.Add( PersonId );
                                    }

                                    // TimingByPersonId maps the person to the period they are
                                    // timing, and that period is read from the same frame.
                                    var p = myFrame.Periods[ timingPeriodId ];
                                    var visibleItemIds = new HashSet<Guid> ( myFrame.Interests
                                                                                    .Where ( i => superviseesAndSelf.Contains( i.Value.PersonId ) )
                                                                                    .Select ( i => i.Value.ItemId ) );

                                    if ( !visibleItemIds.Contains( p.ItemId ) )
                                    {
                                        // The period is cloned so the snapshot is not modified.
                                        // The change set both sets End to the current UTC time
                                        // with the SpanOfASecond granularity applied and lists the
                                        // period under periodsStopTiming.
                                        var updatedPeriod = p.Clone();
                                        updatedPeriod.CorrelatedEntity.End = DateTime.UtcNow.ApplyGranularity( TemporalGranularity.SpanOfASecond );

                                        await Registrar.ApplyChangesAsync
                                        (
                                            new ChangeSet
                                            (
                                                createOrUpdatePeriods: new Dictionary<Guid, ItemPersonCorrelation<Period>>
                                                {
                                                    [ timingPeriodId ] = updatedPeriod
                                                },
                                                periodsStopTiming: new[] { timingPeriodId }
                                            )
                                        ).ConfigureAwait( false );
                                    }
                                }
                            }

                            // Clients are only refreshed when the scope was already set up. The
                            // first call just marks it initialized, because clients were handed
                            // their view at pairing or sync.
                            if ( ControlledAccessScopeInitialized )
                            {
                                var plexus = (Plexus)Host.Current.FlowStacksManager;
                                var connections = await GetRegistrantsAsync<PairedClientTransactor>().ConfigureAwait( false );

                                foreach ( var connection in connections )
                                {
                                    // A paired client without a live session gets no supervisee or
                                    // admin-list events, but it still receives the forced frame
                                    // difference below.
                                    var myCst = await connection.GetRegistrantAsync<ClientSessionTransactor>().ConfigureAwait( false );

                                    if ( myCst != null )
                                    {
                                        var supervisees = await getSupervisees.Task.ConfigureAwait( continueOnCapturedContext: false );

                                        await plexus.RaiseClientSessionExtrapolatedSuperviseesUpdatedAsync
                                            ( myCst.ClientSessionId,
                                              supervisees ).ConfigureAwait( false );

                                        if ( wasAdmin )
                                        {
                                            await plexus.RaiseClientSessionAdminIdsChangedAsync( myCst.ClientSessionId, null ).ConfigureAwait( false );
                                        }
                                    }

                                    // This nested SnapshotAsync also enters
                                    // LockControlledAccessScopeAsync. The async-local lock handle
                                    // is already set in this flow, so it runs inside the held
                                    // scope instead of waiting on itself. The snapshot is rebuilt
                                    // for each connection, and previousFrame.Difference of it
                                    // gives the changes forced onto that client.
                                    var myFrame = await SnapshotAsync().ConfigureAwait( false );
                                    await connection.ForceChangesAsync( previousFrame.Difference( myFrame ) ).ConfigureAwait( false );
                                }
                            }
                            else
                            {
                                ControlledAccessScopeInitialized = true;
                            }

                            // Recording the admin flag here lets the next call's wasAdmin detect a
                            // loss that happened in between.
                            HadAdmin = _IsAdmin;
                        }
                    )
                );

        /// <summary>
        /// Acquires the per-person AsyncLock only when no enclosing call in the same async flow
        /// already holds it, so nested scope work does not deadlock. Only the call that acquired
        /// the lock disposes it and clears the async-local handle, even if the action throws.
        /// </summary>
        internal async Task LockControlledAccessScopeAsync( Func<Task> action )
        {
            // A null handle means no outer frame of this logical flow holds the scope lock; a
            // non-null handle means the action runs under the caller's lock.
            bool acquiredLock = ControlledAccessScopeLock.Value == null;

            try
            {
                if ( acquiredLock )
                {
                    ControlledAccessScopeLock.Value = await ControlledAccessScope.LockAsync().ConfigureAwait( false );
                }

                await action().ConfigureAwait( false );
            }
            finally
            {
                // Nested callers leave the handle alone, so the lock stays held until the
                // outermost call's action completes.
                if ( acquiredLock )
                {
                    ControlledAccessScopeLock.Value?.Dispose();
                    ControlledAccessScopeLock.Value = null;
                }
            }
        }

        /// <summary>
        /// Same acquire-once, release-by-acquirer rule as the void overload, returning the action's
        /// result after the lock is released.
        /// </summary>
        internal async Task<T> LockControlledAccessScopeAsync<T>( Func<Task<T>> action )
        {
            bool acquiredLock = ControlledAccessScopeLock.Value == null;

            try
            {
                if ( acquiredLock )
                {
                    ControlledAccessScopeLock.Value = await ControlledAccessScope.LockAsync().ConfigureAwait( false );
                }

                var result = await action().ConfigureAwait( false );

                return result;
            }
            finally
            {
                if ( acquiredLock )
                {
                    ControlledAccessScopeLock.Value?.Dispose();
                    ControlledAccessScopeLock.Value = null;
                }
            }
        }

        /// <summary>
        /// Set once, by the first InitializeControlledAccessScopeAsync; after that, previousFrame
        /// becomes mandatory.
        /// </summary>
        bool ControlledAccessScopeInitialized;
        /// <summary>
        /// Serializes scope-sensitive work for this person: snapshots, scope initialization and
        /// filtering of applied changes.
        /// </summary>
        AsyncLock ControlledAccessScope = new AsyncLock();
        /// <summary>
        /// AsyncLocal values flow into awaited callees, so nested calls in the same logical
        /// operation see the held lock. Other concurrent operations see null and wait on
        /// ControlledAccessScope.
        /// </summary>
        internal AsyncLocal<IDisposable> ControlledAccessScopeLock = new AsyncLocal<IDisposable>();
        /// <summary>
        /// The admin flag as of the last scope initialization, seeded from the store at load; it is
        /// compared with _IsAdmin to compute wasAdmin.
        /// </summary>
        bool HadAdmin;

        #endregion

        #endregion

        #region Used by transactor

        /// <summary>
        /// Omitting both supervision lists gives empty arrays. Passing only one of them makes
        /// SetSupervision throw, so construction fails.
        /// </summary>
        public PersonTransactor
            ( Guid personId,
              IEnumerable<Guid> superviseeIds = null,
              IEnumerable<Guid> supervisorIds = null )
        {
            PersonId = personId;
            SetSupervision( superviseeIds, supervisorIds );
        }

        /// <summary>
        /// Runs base connection first, then under the alteration lock loads the stored person,
        /// reconnects its paired clients and finally adds itself to ById.
        /// </summary>
        protected override async Task OnConnectedAsync()
        {
            await base.OnConnectedAsync().ConfigureAwait( false );

            await AlterationLockFlowStackAsync
                ( async () =>
                    {
                        Host.Current.Log( $"Instantiating transactor: person {PersonId}.", LogEntryType.Info, LoggingLevel.Diagnostic );
                        var pp = await BackingStore.Current.LoadPersonTransactorAsync( PersonId ).ConfigureAwait( false );

                        // HadAdmin starts equal to the loaded flag, so the first scope
                        // initialization does not report a lost admin right.
                        HadAdmin = _IsAdmin = pp.IsAdmin;
                        _IsEnabled = pp.IsEnabled;
                        // Stored logins are lowercased on load, so the equality check in
                        // SetLoginAsync compares like with like.
                        _Login = pp.Login.ToLowerInvariant();
                        _Password = pp.Password;
                        _PasswordRounds = pp.PasswordRounds;
                        _PasswordSalt = pp.PasswordSalt;

                        // Each stored paired client ID is reconnected as a registrant of this
                        // person before the transactor is published in ById.
                        foreach ( var pcId in pp.PairedClientIds )
                        {
                            await ConnectAsync( new PairedClientTransactor( pcId ) );
                        }

                        ById.TryAdd( PersonId, this );
                        Host.Current.Log( $"Instantiated transactor: person {PersonId}.", LogEntryType.Info, LoggingLevel.Diagnostic );
                    }
                ).ConfigureAwait( false );
        }

        /// <summary>
        /// Security checks run first. The set must then be a PersonInitiatedChangeSet carrying this
        /// person's ID. An empty ID is filled in with PersonId, and any other ID is rejected with
        /// PersonIdMismatch. For example, a set stamped with person X arriving at person Y's
        /// transactor is refused before the base processing runs.
        /// </summary>
        protected override async Task<bool> ProcessChangesBeforeApplicationAsync( ChangeSet changesToBeApplied )
        {
            await Security.VerifyChangesToBeAppliedAsync
                    ( changesToBeApplied, this, await GetRegistrarAsync<TeamTransactor>().ConfigureAwait( false ), this )
                .ConfigureAwait( false );

            if ( !( changesToBeApplied is SPersonInitiatedChangeSet changes ) )
            {
                throw new ChangeSetRejectedException( changesToBeApplied, this, ChangeSetRejectionReason.Invalid, "Expected PersonInitiatedChangeSet" );
            }

            if ( changes.PersonId == Guid.Empty )
            {
                changes.PersonId = PersonId;
            }
            else
            {
                if ( changes.PersonId != PersonId )
                {
                    throw new ChangeSetRejectedException( changes, this, ChangeSetRejectionReason.PersonIdMismatch, "Person ID is incorrect" );
                }
            }

            // Base processing sees the change set with its PersonId already stamped.
            var result = await base.ProcessChangesBeforeApplicationAsync( changesToBeApplied );

            return result;
        }

        /// <summary>
        /// Takes the base result and, for a non-admin, rebuilds it so the person's clients receive
        /// only what they may see. Creations and timing starts are judged against newState,
        /// deletions against originalState, and timing stops against either. An admin gets the base
        /// result unchanged. The filtering runs under the controlled access scope lock.
        /// </summary>
        protected override async Task<ChangeSet> ProcessAppliedChangesAsync( IndexedFrame originalState, ChangeSet changesApplied,
                                                                             ChangeSet inScopeChangesApplied )
        {
            // The base output replaces the parameter, so all filtering below starts from what the
            // base class already considered in scope.
            inScopeChangesApplied = await base.ProcessAppliedChangesAsync( originalState, changesApplied, inScopeChangesApplied )
                                              .ConfigureAwait( false );

            var result = await LockControlledAccessScopeAsync
                ( async () =>
                    {
                        ChangeSet scopedInScopeChangesApplied;

                        if ( !_IsAdmin )
                        {
                            var teamTransactor = await GetRegistrarAsync<TeamTransactor>().ConfigureAwait( continueOnCapturedContext: false );

                            // Both lazies are built with isThreadSafe false and evaluate only on
                            // first use. The supervisee set is taken synchronously from
                            // GetSuperviseesAsync's Result, and this person's ID is added to that
                            // fresh set.
                            var superviseesAndSelf = new Lazy<HashSet<Guid>>
                                (
                                    () =>
                                        {
                                            var personIds = GetSuperviseesAsync().Result;
                                            personIds.Add( PersonId );

                                            return personIds;
                                        },
                                    false
                                );

                            // Deleted records no longer exist after the change, so visibility for
                            // deletions is judged by interests in the state before the change.
                            var originalVisibleItemIds = new Lazy<HashSet<Guid>>
                            (
                                () => new HashSet<Guid>
                                    ( originalState.Interests.Where ( i => superviseesAndSelf.Value.Contains( i.Value.PersonId ) )
                                                            .Select ( i => i.Value.ItemId ) ),
                                false
                            );

                            // The team's indexed state after the change, used for created and
                            // updated records, introduced items and timing lookups.
                            var newState = await Registrar.IndexedSnapshotAsync().ConfigureAwait( continueOnCapturedContext: false );

                            // In the all-readable mode only interests, periods and timing lists
                            // are filtered, by owning person.
                            if ( teamTransactor.MembersCanReadAllItems )
                            {
                                // Attributes, attribute values, enumeration values, items and
                                // people pass through untouched. Deleted interests and periods
                                // look up their owner in originalState, because they are gone from
                                // newState. Timing starts look up newState. Timing stops accept a
                                // period found in either state, so a period that was both stopped
                                // and deleted still counts.
                                scopedInScopeChangesApplied = new ChangeSet
                                    ( createOrUpdateAttributes: inScopeChangesApplied.CreateOrUpdateAttributes,
                                      createOrUpdateAttributeValues: inScopeChangesApplied.CreateOrUpdateAttributeValues,
                                      createOrUpdateEnumerationValues: inScopeChangesApplied.CreateOrUpdateEnumerationValues,
                                      createOrUpdateInterests: ( inScopeChangesApplied.CreateOrUpdateInterests
                                                                                      ?.Where ( kv =>
                                                                                                    superviseesAndSelf.Value.Contains ( kv.Value.PersonId ) )
                                                                 ?? Enumerable.Empty<KeyValuePair<Guid, ItemPersonCorrelation<Interest>>>() )
                                                               .ToDictionary ( kv => kv.Key, kv => kv.Value )
                                                               .NullIfZeroCount(),
                                      createOrUpdateItems: inScopeChangesApplied.CreateOrUpdateItems,
                                      createOrUpdatePeople: inScopeChangesApplied.CreateOrUpdatePeople,
                                      createOrUpdatePeriods: ( inScopeChangesApplied.CreateOrUpdatePeriods
                                                                                    ?.Where ( kv =>
                                                                                                  superviseesAndSelf.Value.Contains ( kv.Value
                                                                                                                                         .PersonId ) )
                                                               ?? Enumerable.Empty<KeyValuePair<Guid, ItemPersonCorrelation<Period>>>() )
                                                             .ToDictionary ( kv => kv.Key, kv => kv.Value )
                                                             .NullIfZeroCount(),
                                      deleteAttributes: inScopeChangesApplied.DeleteAttributes,
                                      deleteAttributeValues: inScopeChangesApplied.DeleteAttributeValues,
                                      deleteEnumerationValues: inScopeChangesApplied.DeleteEnumerationValues,
                                      deleteInterests: ( inScopeChangesApplied.DeleteInterests
                                                                              ?.Where
                                                                                   ( id => superviseesAndSelf.Value
                                                                                                             .Contains ( originalState
                                                                                                                          .Interests[ id ]
                                                                                                                            .PersonId ) )
                                                         ?? Enumerable.Empty<Guid>() )
                                                       .ToList()
                                                       .NullIfZeroCount(),
                                      deleteItems: inScopeChangesApplied.DeleteItems,
                                      deletePeople: inScopeChangesApplied.DeletePeople,
                                      deletePeriods: ( inScopeChangesApplied.DeletePeriods
                                                                            ?.Where ( id => superviseesAndSelf.Value
                                                                                                              .Contains ( originalState
                                                                                                                           .Periods[ id ]
                                                                                                                             .PersonId ) )
                                                       ?? Enumerable.Empty<Guid>() )
                                                     .ToList()
                                                     .NullIfZeroCount(),
                                      periodsStartTiming: ( inScopeChangesApplied.PeriodsStartTiming
                                                                                 ?.Where ( id => superviseesAndSelf.Value
                                                                                                                   .Contains ( newState
                                                                                                                                .Periods[ id ]
                                                                                                                                  .PersonId ) )
                                                            ?? Enumerable.Empty<Guid>() )
                                                          .ToList()
                                                          .NullIfZeroCount(),
                                      periodsStopTiming: ( inScopeChangesApplied.PeriodsStopTiming
                                                                                ?.Where
                                                                                     ( id => ( newState.Periods.TryGetValue
                                                                                                   ( id, out var period ) && superviseesAndSelf.Value.Contains( period.PersonId ) )
                                                                                          || ( originalState.Periods.TryGetValue( id, out var period2 ) && superviseesAndSelf.Value.Contains( period2.PersonId ) ) )
                                                           ?? Enumerable.Empty<Guid>() )
                                                         .ToList()
                                                         .NullIfZeroCount()
                                    );
                            }
                            else
                            {
                                // Visibility for creations and updates comes from the interests of
                                // people in scope in the state after the change.
                                var visibleItemIds = new Lazy<HashSet<Guid>>
                                (
                                    () => new HashSet<Guid>
                                        ( newState.Interests.Where ( i => superviseesAndSelf.Value.Contains( i.Value.PersonId ) )
                                                            .Select ( i => i.Value.ItemId ) ),
                                    false
                                );

                                // An interest is kept only when its item is visible and its owner
                                // is in scope; interests by outsiders on visible items are
                                // dropped.
                                var filteredInterests = ( inScopeChangesApplied.CreateOrUpdateInterests?.Where
                                                              ( kv => visibleItemIds.Value.Contains( kv.Value.ItemId )
                                                                   && superviseesAndSelf.Value.Contains( kv.Value.PersonId ) )
                                                       ?? Enumerable.Empty<KeyValuePair<Guid, ItemPersonCorrelation<Interest>>>() )
                                                        .ToDictionary ( kv => kv.Key, kv => kv.Value )
                                                        .NullIfZeroCount();

                                // If I can see an interest, I am necessarily also entitled to see the related item.
                                Dictionary<Guid, Item> filteredItems = new Dictionary<Guid, Item>();

                                if ( inScopeChangesApplied.CreateOrUpdateItems?.Any() ?? false )
                                {
                                    // Updated items pass only if they are visible after the
                                    // change.
                                    filteredItems.UnionWith ( inScopeChangesApplied.CreateOrUpdateItems.Where ( kv => visibleItemIds.Value.Contains ( kv.Key ) )
                                                                                   .ToDictionary ( kv => kv.Key, kv => kv.Value ),
                                                              overwriteDuplicates: false );
                                }

                                // Introduced items are those newly reachable through a kept
                                // interest but absent from the item updates. Their full record,
                                // attribute values and in-scope periods are sent so the client can
                                // show the item. For example, if supervisee S adds the first
                                // in-scope interest on item X without changing X, then X, its
                                // attribute values and its periods owned by people in scope are
                                // all added.
                                HashSet<Guid> introduceItemIds = null;
                                Dictionary<Guid, Item> introduceItems = null;

                                if ( filteredInterests != null && filteredInterests.Any() )
                                {
                                    introduceItemIds = new HashSet<Guid>
                                        ( filteredInterests.Select ( kv => kv.Value.ItemId ) );

                                    if ( filteredItems != null )
                                    {
                                        introduceItemIds.ExceptWith( filteredItems.Keys );
                                    }

                                    // Item records for introduced IDs are read from newState; any
                                    // ID here comes from an interest whose item is in newState's
                                    // visible set.
                                    introduceItems = introduceItemIds.ToDictionary
                                    (
                                        itemId => itemId,
                                        itemId => newState.Items[ itemId ]
                                    );

                                    filteredItems.UnionWith( introduceItems, overwriteDuplicates: false );
                                }

                                // Each collection in this mode is set to null when it ends up
                                // empty.
                                if ( filteredItems.Count == 0 )
                                {
                                    filteredItems = null;
                                }

                                Dictionary<AttributeObjectCompositeKey, object> filteredAttributeValueObjects = new Dictionary
                                    <AttributeObjectCompositeKey, object>();

                                if ( inScopeChangesApplied.CreateOrUpdateAttributeValues?.Any() ?? false )
                                {
                                    filteredAttributeValueObjects.UnionWith
                                    (
                                        ( inScopeChangesApplied.CreateOrUpdateAttributeValues
                                                               .Where ( kv => visibleItemIds.Value.Contains ( kv.Key.ObjectId ) )
                                                               .ToDictionary ( kv => kv.Key,
                                                                               kv => kv.Value ) ),
                                        overwriteDuplicates: false
                                    );
                                }

                                // Attribute values of introduced items are shared as well.
                                if ( introduceItems?.Any() ?? false )
                                {
                                    // Every attribute value of an introduced item is sent, not
                                    // only the ones that changed in this set.
                                    filteredAttributeValueObjects.UnionWith
                                    (
                                        ( newState.AttributeValues
                                                  .Where ( kv => introduceItems.ContainsKey ( kv.Key.ObjectId ) )
                                                  .ToDictionary ( kv => kv.Key, 
                                                                  kv => kv.Value ) ),
                                        overwriteDuplicates: false
                                    );
                                }

                                if ( filteredAttributeValueObjects.Count == 0 )
                                {
                                    filteredAttributeValueObjects = null;
                                }

                                var filteredPeriodValues = new Dictionary<Guid, ItemPersonCorrelation<Period>> ();

                                if (inScopeChangesApplied.CreateOrUpdatePeriods?.Any() ?? false)
                                {
                                    filteredPeriodValues.UnionWith
                                    (
                                        ( inScopeChangesApplied.CreateOrUpdatePeriods
                                                               .Where ( kv => visibleItemIds.Value.Contains ( kv.Value.ItemId )
                                                                           && superviseesAndSelf.Value.Contains ( kv.Value.PersonId ) )
                                                               .ToDictionary ( kv => kv.Key,
                                                                               kv => kv.Value ) ),
                                        overwriteDuplicates: false
                                    );
                                }

                                // Period records of introduced items are shared as well.
                                {
                                    if ( introduceItems?.Any() ?? false )
                                    {
                                        // Periods of introduced items are found through newState's
                                        // PeriodIdsByItemId, and only those owned by people in
                                        // scope are sent.
                                        var itemPeriodRelations = introduceItems.Keys
                                                                                .SelectMany ( itemId => newState.PeriodIdsByItemId[ itemId ] );

                                        foreach ( var periodId in itemPeriodRelations )
                                        {
                                            var period = newState.Periods[ periodId ];

                                            if ( superviseesAndSelf.Value.Contains( period.PersonId ) )
                                            {
                                                filteredPeriodValues[ periodId ] = period;
                                            }
                                        }
                                    }

                                    if ( filteredPeriodValues.Count == 0 )
                                    {
                                        filteredPeriodValues = null;
                                    }
                                }

                                // Interest deletions pass if the item was visible before the
                                // change and the deleted interest belonged to someone in scope.
                                var filteredInterestsDeletions = ( inScopeChangesApplied.DeleteInterests?.Where
                                                                       ( id => originalVisibleItemIds.Value.Contains
                                                                                   ( originalState.Interests[ id ].ItemId )
                                                                            && superviseesAndSelf.Value.Contains
                                                                                   ( originalState.Interests[ id ].PersonId ) )
                                                                ?? Enumerable.Empty<Guid>() )
                                                                 .ToList()
                                                                 .NullIfZeroCount();

                                var filteredItemsDeletions = new HashSet<Guid>();

                                if ( inScopeChangesApplied.DeleteItems?.Any() ?? false )
                                {
                                    // Item deletions pass only for items that were visible before
                                    // the change.
                                    filteredItemsDeletions.UnionWith
                                        ( inScopeChangesApplied.DeleteItems.Where ( id => originalVisibleItemIds.Value.Contains ( id ) ) );
                                }

                                // These are items the person stops seeing because their last
                                // in-scope interest was deleted; the client is told to delete them
                                // with their attribute values and in-scope periods.
                                HashSet<Guid> additionalVisibleItemIds = null;

                                if ( filteredInterestsDeletions?.Any() ?? false )
                                {
                                    // For example, if S's only interest on item X is deleted and
                                    // nobody else in scope still has an interest on X, X goes into
                                    // additionalVisibleItemIds. If P still has an interest on X,
                                    // the subtraction below removes X and nothing more is deleted.
                                    additionalVisibleItemIds =
                                        new HashSet<Guid> ( filteredInterestsDeletions.Select ( interestId => originalState.Interests[ interestId ]
                                                                                               .ItemId ) );
                                    // Items still held through any in-scope person's remaining
                                    // interests in newState stay visible, so they are taken out of
                                    // the extra deletions.
                                    additionalVisibleItemIds.ExceptWith
                                        ( superviseesAndSelf.Value.SelectMany ( personId => newState.InterestIdsByPersonId[ personId ] )
                                                            .Select ( interestId => newState.Interests[ interestId ].ItemId ) );

                                    if ( filteredItemsDeletions != null )
                                    {
                                        additionalVisibleItemIds.ExceptWith ( filteredItemsDeletions );
                                    }

                                    filteredItemsDeletions.UnionWith ( additionalVisibleItemIds );
                                }

                                if ( filteredItemsDeletions.Count == 0 )
                                {
                                    filteredItemsDeletions = null;
                                }

                                var filteredAttributeValueObjectsDeletions = new HashSet<AttributeObjectCompositeKey>();

                                if ( inScopeChangesApplied.DeleteAttributeValues?.Any() ?? false )
                                {
                                    filteredAttributeValueObjectsDeletions.UnionWith
                                        ( inScopeChangesApplied.DeleteAttributeValues.Where ( k => originalVisibleItemIds.Value.Contains ( k.ObjectId ) ) );
                                }

                                if ( additionalVisibleItemIds != null && additionalVisibleItemIds.Any() )
                                {
                                    // Attribute-value keys of items leaving the view come from
                                    // originalState's per-object index, since the item may be gone
                                    // afterwards.
                                    filteredAttributeValueObjectsDeletions.UnionWith
                                        ( additionalVisibleItemIds.SelectMany
                                            ( itemId => originalState.AttributeValueKeysByObjectId[ itemId ] ) );
                                }

                                if ( filteredAttributeValueObjectsDeletions.Count == 0 )
                                {
                                    filteredAttributeValueObjectsDeletions = null;
                                }

                                var filteredPeriodsDeletions = new HashSet<Guid>();

                                if ( inScopeChangesApplied.DeletePeriods?.Any() ?? false )
                                {
                                    filteredPeriodsDeletions.UnionWith
                                    (
                                        inScopeChangesApplied.DeletePeriods.Where ( id =>
                                                                                        originalVisibleItemIds.Value.Contains
                                                                                            ( originalState.Periods[ id ].ItemId )
                                                                                     && superviseesAndSelf.Value.Contains
                                                                                            ( originalState.Periods[ id ].PersonId ) )
                                    );
                                }

                                if ( additionalVisibleItemIds != null && additionalVisibleItemIds.Any() )
                                {
                                    // Only periods owned by people in scope are deleted for items
                                    // leaving the view, matching what GetScopedFrameAsync would
                                    // have shown for them.
                                    filteredPeriodsDeletions.UnionWith
                                        ( additionalVisibleItemIds.SelectMany ( itemId => originalState.PeriodIdsByItemId[ itemId ]
                                                                                                       .Where ( periodId => superviseesAndSelf.Value
                                                                                                                  .Contains ( originalState
                                                                                                                   .Periods[ periodId ]
                                                                                                                     .PersonId )
                                                                                                   )
                                                          )
                                        );
                                }

                                if ( filteredPeriodsDeletions.Count == 0 )
                                {
                                    filteredPeriodsDeletions = null;
                                }

                                // If the person is timing a period whose item is not visible after
                                // this change, the period is ended at the current second and
                                // timing is stopped.
                                if ( newState.TimingByPersonId.TryGetValue ( PersonId, out var timingPeriodId ) )
                                {
                                    var timingPeriod = newState.Periods[ timingPeriodId ];

                                    if ( !visibleItemIds.Value.Contains ( timingPeriod.ItemId ) )
                                    {
                                        var updatedPeriod = timingPeriod.Clone();
                                        updatedPeriod.CorrelatedEntity.End = DateTime.UtcNow.ApplyGranularity( TemporalGranularity.SpanOfASecond );

                                        // The stop is applied on the thread pool and not awaited,
                                        // so this method returns the filtered set without waiting
                                        // for the registrar to apply it.
                                        ServerUtilities.OnThreadPool( () => Registrar.ApplyChangesAsync
                                                                          (
                                                                              new ChangeSet
                                                                              (
                                                                                  createOrUpdatePeriods: new Dictionary<Guid, ItemPersonCorrelation<Period>>
                                                                                  {
                                                                                      [ timingPeriodId ] = updatedPeriod
                                                                                  },
                                                                                  periodsStopTiming: new[] { timingPeriodId }
                                                                              )
                                                                          ) );
                                    }
                                }

                                // Attributes, attribute value deletions for objects that were
                                // visible before, enumeration values and people pass through. The
                                // two timing lists are filtered again by visible item and owner,
                                // using newState for starts and either state for stops, and are
                                // built as lists without the null-if-empty step.
                                scopedInScopeChangesApplied = new ChangeSet
                                                              (
                                                                  createOrUpdateAttributes: inScopeChangesApplied.CreateOrUpdateAttributes,
                                                                  createOrUpdateAttributeValues: filteredAttributeValueObjects,
                                                                  createOrUpdateEnumerationValues: inScopeChangesApplied.CreateOrUpdateEnumerationValues,
                                                                  createOrUpdateInterests: filteredInterests,
                                                                  createOrUpdateItems: filteredItems,
                                                                  createOrUpdatePeople: inScopeChangesApplied.CreateOrUpdatePeople,
                                                                  createOrUpdatePeriods: filteredPeriodValues,
                                                                  deleteAttributes: inScopeChangesApplied.DeleteAttributes,
                                                                  deleteAttributeValues: filteredAttributeValueObjectsDeletions,
                                                                  deleteEnumerationValues: inScopeChangesApplied.DeleteEnumerationValues,
                                                                  deleteInterests: filteredInterestsDeletions,
                                                                  deleteItems: filteredItemsDeletions,
                                                                  deletePeople: inScopeChangesApplied.DeletePeople,
                                                                  deletePeriods: filteredPeriodsDeletions,
                                                                  periodsStartTiming: ( inScopeChangesApplied.PeriodsStartTiming
                                                                                                             ?.Where
                                                                                                             ( id =>
                                                                                                                   newState.Periods.TryGetValue( id, out var period ) && visibleItemIds.Value.Contains( period.ItemId ) && superviseesAndSelf.Value.Contains( period.PersonId ) )
                                                                                        ?? Enumerable.Empty<Guid>() )
                                                                                      .ToList(),
                                                                  periodsStopTiming: ( inScopeChangesApplied.PeriodsStopTiming
                                                                                                            ?.Where
                                                                                                            (
                                                                                                                id =>
                                                                                                                    ( newState.Periods.TryGetValue ( id, out var period )
                                                                                                                   && visibleItemIds.Value.Contains ( period.ItemId )
                                                                                                                   && superviseesAndSelf.Value.Contains ( period.PersonId ) )
                                                                                                                 || ( originalState.Periods.TryGetValue( id, out var period2 ) && visibleItemIds.Value.Contains( period2.ItemId ) && superviseesAndSelf.Value.Contains( period2.PersonId ) )
                                                                                                            )
                                                                                       ?? Enumerable.Empty<Guid>() )
                                                                                     .ToList()
                                                              );
                            }

                            // The filtered set is a new object, so the trace properties of the
                            // original applied set are copied onto it.
                            scopedInScopeChangesApplied.CopyTracePropertiesFrom ( changesApplied );
                        }
                        else
                        {
                            // Admins see the full base result.
                            scopedInScopeChangesApplied = inScopeChangesApplied;
                        }

                        return scopedInScopeChangesApplied;
                    }
                ).ConfigureAwait( continueOnCapturedContext: false );

            return result;
        }

        /// <summary>
        /// Logs, then defers to the base disconnecting logic without changing it.
        /// </summary>
        protected override Task OnDisconnectingAsync( DisconnectingEventArgs e )
        {
            Host.Current.Log( $"Disconnecting transactor: person {PersonId}.", LogEntryType.Info, LoggingLevel.Diagnostic );

            return base.OnDisconnectingAsync( e );
        }

        /// <summary>
        /// The base disconnect completes before the person is removed from ById, so lookups can
        /// still find it while the base runs.
        /// </summary>
        protected override async Task OnDisconnectedAsync( DisconnectedEventArgs e )
        {
            await base.OnDisconnectedAsync( e );

            ById.TryRemove ( PersonId, out _ );
            Host.Current.Log( $"Disconnected transactor: person {PersonId}.", LogEntryType.Info, LoggingLevel.Diagnostic );
        }

        #endregion

        /// <summary>
        /// Length in bytes of the derived password hash, used for both setting and verifying.
        /// </summary>
        private const int PasswordBytes = 16;

        /// <summary>
        /// Size of the random salt generated for each new password.
        /// </summary>
        private const int PasswordSaltBytes = 16;

        /// <summary>
        /// Iteration count for newly set passwords only; verification uses the stored count, so
        /// existing hashes still verify if this changes.
        /// </summary>
        private const int DefaultPasswordRounds = 2048;

        private byte[] _Password;

        private int? _PasswordRounds;

        private byte[] _PasswordSalt;

        /// <summary>
        /// Guards timingControllers; it is taken inside the stability lock by both
        /// TakeTimingControlAsync and AbdicateTimingControlAsync.
        /// </summary>
        private AsyncLock timingControlAccess = new AsyncLock();

        /// <summary>
        /// Maps client session ID to the time it last took or was given timing control; the entry
        /// with the latest time is the current controller.
        /// </summary>
        private Dictionary<Guid, DateTime> timingControllers = new Dictionary<Guid, DateTime>();

    }

}
