/*
 * Entity Framework 6 context for the team database, exposing one DbSet per entity type. Every
 * constructor forwards to the matching DbContext constructor and then runs Initialize, which
 * registers a create-if-missing database initializer and subscribes to ObjectMaterialized so each
 * entity read from the database passes through DateTimeKindAttribute.Apply; Dispose removes that
 * handler once. OnModelCreating turns off conventional cascade deletes and maps DateTime columns
 * to datetime2 at fixed precisions. ValidateEntity relaxes validation on updates so only
 * properties marked modified can block SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Entity.Validation;
using System.Linq;

namespace Quantum.Server.Data
{
    public class TeamContext : DbContext
    {
        /// <summary>
        /// Each constructor only picks a base DbContext overload and then calls Initialize; a
        /// constructor added later needs the same call, or entities loaded through it skip the
        /// materialization hook.
        /// </summary>
        public TeamContext()
        {
            Initialize();
        }
        public TeamContext(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
            Initialize();
        }
        /// <summary>
        /// Passing a prebuilt DbCompiledModel means OnModelCreating is not run for this instance,
        /// so the convention removals and column mappings below apply only if that model already
        /// contains them; the same holds for the other overloads taking a model.
        /// </summary>
        public TeamContext(
            string nameOrConnectionString,
            DbCompiledModel model)
            : base(nameOrConnectionString, model)
        {
            Initialize();
        }
        /// <summary>
        /// With contextOwnsConnection true, disposing this context also disposes
        /// existingConnection; with false the caller keeps ownership and must dispose it.
        /// </summary>
        public TeamContext(
            DbConnection existingConnection,
            bool contextOwnsConnection)
            : base(existingConnection, contextOwnsConnection)
        {
            Initialize();
        }
        public TeamContext(
            DbConnection existingConnection,
            DbCompiledModel model,
            bool contextOwnsConnection)
            : base(existingConnection, model, contextOwnsConnection)
        {
            Initialize();
        }
        /// <summary>
        /// Wraps an existing ObjectContext; dbContextOwnsObjectContext decides whether Dispose also
        /// disposes it, and the materialization handler is attached to that shared ObjectContext
        /// until Dispose removes it.
        /// </summary>
        public TeamContext(
            ObjectContext objectContext,
            bool dbContextOwnsObjectContext)
            : base(objectContext, dbContextOwnsObjectContext)
        {
            Initialize();
        }
        public TeamContext(DbCompiledModel model)
            : base(model)
        {
            Initialize();
        }

        #region Dispose

        /// <summary>
        /// Set on the first Dispose call so the event handler is detached at most once, even when
        /// Dispose is invoked repeatedly.
        /// </summary>
        private bool _disposed;

        protected override void Dispose(Boolean disposing)
        {
            // Detach from ObjectMaterialized before base.Dispose tears down the ObjectContext; a
            // freshly built delegate still removes the handler because delegates compare by target
            // and method, so this instance's subscription is the one removed.
            if (!_disposed)
                ((IObjectContextAdapter)this).ObjectContext.ObjectMaterialized -= new ObjectMaterializedEventHandler(ObjectContext_ObjectMaterialized);
            _disposed = true;
            base.Dispose(disposing);
        }
        #endregion

        #region Initialize

        /// <summary>
        /// Subscribing on the ObjectContext behind this DbContext makes the hook fire for entities
        /// materialized by queries, Find and lazy loading alike, but not for entities the caller
        /// creates with new and adds.
        /// </summary>
        private void Initialize()
        {
            // SetInitializer is static and keyed by context type, so each construction
            // re-registers the same strategy for every TeamContext; it creates the database only
            // when none exists and never alters an existing one to match model changes.
            Database.SetInitializer(new CreateDatabaseIfNotExists<TeamContext>());
            ((IObjectContextAdapter)this).ObjectContext.ObjectMaterialized += new ObjectMaterializedEventHandler(ObjectContext_ObjectMaterialized);
        }

        private void ObjectContext_ObjectMaterialized(object sender, ObjectMaterializedEventArgs e)
        {
            // Runs after EF has filled the entity's scalar properties, so Apply sees the stored
            // DateTime values; e.Entity is the loaded instance, for example a TimedPeriod whose
            // InsertionTime carries a DateTimeKind attribute.
            DateTimeKindAttribute.Apply(e.Entity);
        }
        #endregion

        #region OnModelCreating

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without these two conventions, relationships are not given ON DELETE CASCADE, so
            // deleting a principal that still has dependents fails on the foreign key unless the
            // dependents are removed first.
            modelBuilder.Conventions.Remove<ManyToManyCascadeDeleteConvention>();
            modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();
            // datetime2 replaces EF's default datetime mapping, which cannot hold dates before
            // 1753 (DateTime.MinValue would overflow) and rounds to about 3 ms; precision 7 keeps
            // 100 ns, the full resolution of a .NET DateTime tick, so InsertionTime and
            // DeletionTime round-trip unchanged.
            modelBuilder.Entity<ApiAccessGrant>().Property(e => e.DeletionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ApiAccessGrant>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ClientSession>().Property(e => e.End).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ClientSession>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ClientSession>().Property(e => e.Start).HasColumnType("datetime2").HasPrecision(7);
            // Precision 0 stores whole seconds only, as for Due here and Period Start, End and
            // Person WentAway below: a value of 09:30:15.7 does not come back with its .7
            // fraction.
            modelBuilder.Entity<Interest>().Property(e => e.Complete).HasColumnType("datetime2").HasPrecision(0);
            modelBuilder.Entity<Interest>().Property(e => e.DeletionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<Interest>().Property(e => e.Due).HasColumnType("datetime2").HasPrecision(0);
            modelBuilder.Entity<Interest>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<Item>().Property(e => e.DeletionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<Item>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ItemEnumeratedAttribute>().Property(e => e.DeletionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ItemEnumeratedAttribute>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ItemEnumeratedAttributeValue>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ItemEnumerationValue>().Property(e => e.DeletionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ItemEnumerationValue>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ItemFreeFormAttribute>().Property(e => e.DeletionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ItemFreeFormAttribute>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<ItemFreeFormAttributeValue>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClient>().Property(e => e.DeletionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClient>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClient>().Property(e => e.LastSync).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetCreateOrUpdateInterest>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttribute>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValue>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttribute>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetCreateOrUpdateItem>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetCreateOrUpdatePeriod>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetCreateOrUpdatePerson>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetDeleteInterest>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetDeleteItemEnumeratedAttribute>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetDeleteItemEnumerationValue>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetDeleteItemFreeFormAttributeValue>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetDeleteItemFreeFormAttribute>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetDeleteItem>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetDeletePeriod>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<PairedClientPendingChangeSetDeletePerson>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<Period>().Property(e => e.DeletionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<Period>().Property(e => e.End).HasColumnType("datetime2").HasPrecision(0);
            modelBuilder.Entity<Period>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<Period>().Property(e => e.Start).HasColumnType("datetime2").HasPrecision(0);
            modelBuilder.Entity<Person>().Property(e => e.DeletionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<Person>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<Person>().Property(e => e.WentAway).HasColumnType("datetime2").HasPrecision(0);
            modelBuilder.Entity<SupervisoryRelationship>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<Team>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);
            modelBuilder.Entity<TimedPeriod>().Property(e => e.InsertionTime).HasColumnType("datetime2").HasPrecision(7);

        }
        #endregion

        #region ValidateEntity

        /// <summary>
        /// Called by SaveChanges for each added or modified entity; Added entities stay fully
        /// validated, but for Modified ones errors on properties not marked modified are dropped,
        /// so an entity attached with only some properties flagged for update can be saved even if
        /// its other, unloaded properties would fail Required or length rules.
        /// </summary>
        protected override DbEntityValidationResult ValidateEntity(
            DbEntityEntry entityEntry,
            IDictionary<object, object> items)
        {
            // Base validation runs data annotations and IValidatableObject and returns every error
            // for the entity; the filter below only removes from that list, never adds.
            var result = base.ValidateEntity(entityEntry, items);

            if (entityEntry.State == EntityState.Modified)
            {
                // Example: a Person attached with only DeletionTime marked modified and a null
                // required property elsewhere; base validation reports that property, its entry
                // has IsModified false, the error is removed, and SaveChanges updates DeletionTime
                // alone.
                foreach (var error in result.ValidationErrors.Where(error => {
                    DbPropertyEntry prop;
                    // Member throws ArgumentException when PropertyName is null or empty, as for
                    // entity-level errors, or names no member; those errors, and ones on
                    // navigation properties, which are not DbPropertyEntry, yield null and are
                    // kept.
                    try { prop = entityEntry.Member(error.PropertyName) as DbPropertyEntry; }
                    catch (ArgumentException) { prop = null; }
                    return prop != null && !prop.IsModified;
                }).ToList())
                {
                    // ToList above collects the matches first, because removing from
                    // ValidationErrors while it is being enumerated would throw
                    // InvalidOperationException.
                    result.ValidationErrors.Remove(error);
                }
            }
            // If every error was removed, result.IsValid becomes true and SaveChanges proceeds for
            // this entity.
            return result;
        }
        #endregion

        /// <summary>
        /// DbContext discovers these public DbSet properties and assigns them during construction;
        /// each listed entity type becomes part of the model.
        /// </summary>
        public DbSet<ApiAccessGrant> ApiAccessGrants { get; set; }
        public DbSet<ClientSession> ClientSessions { get; set; }
        public DbSet<ClientType> ClientTypes { get; set; }
        public DbSet<ClientTransportType> ClientTransportTypes { get; set; }
        public DbSet<Interest> Interests { get; set; }
        public DbSet<ItemEnumeratedAttribute> ItemEnumeratedAttributes { get; set; }
        public DbSet<ItemEnumeratedAttributeValue> ItemEnumeratedAttributeValues { get; set; }
        public DbSet<ItemEnumerationValue> ItemEnumerationValues { get; set; }
        public DbSet<ItemFreeFormAttribute> ItemFreeFormAttributes { get; set; }
        public DbSet<ItemFreeFormAttributeValue> ItemFreeFormAttributeValues { get; set; }
        public DbSet<Item> Items { get; set; }
        public DbSet<PairedClientPendingChangeSetCreateOrUpdateInterest> PairedClientPendingChangeSetCreateOrUpdateInterests { get; set; }
        public DbSet<PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue> PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues { get; set; }
        public DbSet<PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttribute> PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes { get; set; }
        public DbSet<PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValue> PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues { get; set; }
        public DbSet<PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue> PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues { get; set; }
        public DbSet<PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttribute> PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes { get; set; }
        public DbSet<PairedClientPendingChangeSetCreateOrUpdateItem> PairedClientPendingChangeSetCreateOrUpdateItems { get; set; }
        public DbSet<PairedClientPendingChangeSetCreateOrUpdatePeriod> PairedClientPendingChangeSetCreateOrUpdatePeriods { get; set; }
        public DbSet<PairedClientPendingChangeSetCreateOrUpdatePerson> PairedClientPendingChangeSetCreateOrUpdatePeople { get; set; }
        public DbSet<PairedClientPendingChangeSetDeleteInterest> PairedClientPendingChangeSetDeleteInterests { get; set; }
        public DbSet<PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue> PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues { get; set; }
        public DbSet<PairedClientPendingChangeSetDeleteItemEnumeratedAttribute> PairedClientPendingChangeSetDeleteItemEnumeratedAttributes { get; set; }
        public DbSet<PairedClientPendingChangeSetDeleteItemEnumerationValue> PairedClientPendingChangeSetDeleteItemEnumerationValues { get; set; }
        public DbSet<PairedClientPendingChangeSetDeleteItemFreeFormAttributeValue> PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues { get; set; }
        public DbSet<PairedClientPendingChangeSetDeleteItemFreeFormAttribute> PairedClientPendingChangeSetDeleteItemFreeFormAttributes { get; set; }
        public DbSet<PairedClientPendingChangeSetDeleteItem> PairedClientPendingChangeSetDeleteItems { get; set; }
        public DbSet<PairedClientPendingChangeSetDeletePeriod> PairedClientPendingChangeSetDeletePeriods { get; set; }
        public DbSet<PairedClientPendingChangeSetDeletePerson> PairedClientPendingChangeSetDeletePeople { get; set; }
        public DbSet<PairedClientPendingChangeSetStartTimingPeriod> PairedClientPendingChangeSetStartTimingPeriods { get; set; }
        public DbSet<PairedClientPendingChangeSetStopTimingPeriod> PairedClientPendingChangeSetStopTimingPeriods { get; set; }
        public DbSet<PairedClient> PairedClients { get; set; }
        public DbSet<Person> People { get; set; }
        public DbSet<Period> Periods { get; set; }
        public DbSet<SupervisoryRelationship> SupervisoryRelationships { get; set; }
        public DbSet<Team> Teams { get; set; }
        public DbSet<TimedPeriod> TimedPeriods { get; set; }
    }
}
