/*
 * Builds the initial SQL Server schema as an Entity Framework 6 migration and tears it down again.
 * Up creates sixteen tables, each with its primary key, foreign keys and indexes from the fluent
 * CreateTable builder, then adds three filtered unique indexes as raw SQL. Down undoes this in a
 * fixed order: the raw-SQL indexes, then every foreign key, then the builder-made indexes, then
 * the tables. The designer part of this partial class supplies the migration Id and the Target
 * model that Entity Framework uses to record and compare this step in its migration history.
 */
namespace Quantum.Server.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    
    public sealed partial class v1 : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Creates the schema in an empty database. Most tables share one pattern: a Guid key, a
        /// required InsertionTime as datetime2(7), and, where rows can be retired, a nullable
        /// DeletionTime. The filtered indexes at the end of this method treat a row as live while
        /// DeletionTime is null. Each InsertionTime index is declared clustered, so those tables
        /// are stored in insertion-time order rather than by their random Guid keys.
        /// </summary>
        public override void Up()
        {
            // Each grant belongs to one team through TeamId. Name is required and capped at 100
            // characters. Its uniqueness within a team comes from the filtered index added at the
            // end of this method, not from this builder.
            CreateTable(
                "dbo.ApiAccessGrants",
                c => new
                    {
                        ApiAccessGrantId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DeletionTime = c.DateTime(precision: 7, storeType: "datetime2"),
                        TeamId = c.Guid(nullable: false),
                        Name = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => t.ApiAccessGrantId)
                .ForeignKey("dbo.Teams", t => t.TeamId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.TeamId);
            
            // Most team-owned tables point here. Teams has no DeletionTime, and its Login index is
            // a plain unique index, so a login stays taken by any stored row. IsPrimary and the
            // six Anonymous flags are non-null with no default, so every insert must supply them.
            // ApiKey is required and has no length limit.
            CreateTable(
                "dbo.Teams",
                c => new
                    {
                        TeamId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Name = c.String(maxLength: 400),
                        Login = c.String(nullable: false, maxLength: 100),
                        DemystifyApiCalls = c.Int(),
                        IsPrimary = c.Boolean(nullable: false),
                        AnonymousRead = c.Boolean(nullable: false),
                        AnonymousCreate = c.Boolean(nullable: false),
                        AnonymousUpdate = c.Boolean(nullable: false),
                        AnonymousDelete = c.Boolean(nullable: false),
                        AnonymousReadHistory = c.Boolean(nullable: false),
                        AnonymousDeleteHistory = c.Boolean(nullable: false),
                        ApiKey = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.TeamId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.Login, unique: true);
            
            // Team-owned attribute definitions. Their allowed values are kept in
            // ItemEnumerationValues, and the value chosen for each item is kept in
            // ItemEnumeratedAttributeValues.
            CreateTable(
                "dbo.ItemEnumeratedAttributes",
                c => new
                    {
                        ItemEnumeratedAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DeletionTime = c.DateTime(precision: 7, storeType: "datetime2"),
                        TeamId = c.Guid(nullable: false),
                        Name = c.String(),
                        Description = c.String(),
                    })
                .PrimaryKey(t => t.ItemEnumeratedAttributeId)
                .ForeignKey("dbo.Teams", t => t.TeamId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.TeamId);
            
            // The composite key (ItemId, ItemEnumeratedAttributeId) lets an item hold at most one
            // value per attribute, so changing a value means updating EnumerationValueId rather
            // than inserting a second row. This table has no DeletionTime, so removing a value
            // deletes the row.
            CreateTable(
                "dbo.ItemEnumeratedAttributeValues",
                c => new
                    {
                        ItemId = c.Guid(nullable: false),
                        ItemEnumeratedAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        EnumerationValueId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.ItemId, t.ItemEnumeratedAttributeId })
                .ForeignKey("dbo.ItemEnumerationValues", t => t.EnumerationValueId)
                .ForeignKey("dbo.Items", t => t.ItemId)
                .ForeignKey("dbo.ItemEnumeratedAttributes", t => t.ItemEnumeratedAttributeId)
                .Index(t => t.ItemId)
                .Index(t => t.ItemEnumeratedAttributeId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.EnumerationValueId);
            
            // Allowed values for an enumerated attribute, retired through DeletionTime. A foreign
            // key only checks that the referenced row exists and ignores its DeletionTime. Rows in
            // ItemEnumeratedAttributeValues therefore keep pointing at a value after it has been
            // soft-deleted.
            CreateTable(
                "dbo.ItemEnumerationValues",
                c => new
                    {
                        ItemEnumerationValueId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DeletionTime = c.DateTime(precision: 7, storeType: "datetime2"),
                        ItemEnumeratedAttributeId = c.Guid(nullable: false),
                        Value = c.String(),
                    })
                .PrimaryKey(t => t.ItemEnumerationValueId)
                .ForeignKey("dbo.ItemEnumeratedAttributes", t => t.ItemEnumeratedAttributeId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.ItemEnumeratedAttributeId);
            
            // Items are team-owned and are the parent of attribute values, interests and periods.
            // Name and Description are optional and have no length limit.
            CreateTable(
                "dbo.Items",
                c => new
                    {
                        ItemId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DeletionTime = c.DateTime(precision: 7, storeType: "datetime2"),
                        TeamId = c.Guid(nullable: false),
                        Name = c.String(),
                        Description = c.String(),
                    })
                .PrimaryKey(t => t.ItemId)
                .ForeignKey("dbo.Teams", t => t.TeamId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.TeamId);
            
            // Has the same one-value-per-item-per-attribute key as the enumerated values, but
            // stores the text itself, and Value may not be null.
            CreateTable(
                "dbo.ItemFreeFormAttributeValues",
                c => new
                    {
                        ItemId = c.Guid(nullable: false),
                        ItemFreeFormAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Value = c.String(nullable: false),
                    })
                .PrimaryKey(t => new { t.ItemId, t.ItemFreeFormAttributeId })
                .ForeignKey("dbo.ItemFreeFormAttributes", t => t.ItemFreeFormAttributeId)
                .ForeignKey("dbo.Items", t => t.ItemId)
                .Index(t => t.ItemId)
                .Index(t => t.ItemFreeFormAttributeId)
                .Index(t => t.InsertionTime, clustered: true);
            
            // Free-form attribute definitions for each team. The label column here is called
            // Value, whereas the enumerated attribute table uses Name.
            CreateTable(
                "dbo.ItemFreeFormAttributes",
                c => new
                    {
                        ItemFreeFormAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DeletionTime = c.DateTime(precision: 7, storeType: "datetime2"),
                        TeamId = c.Guid(nullable: false),
                        Value = c.String(),
                        Description = c.String(),
                    })
                .PrimaryKey(t => t.ItemFreeFormAttributeId)
                .ForeignKey("dbo.Teams", t => t.TeamId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.TeamId);
            
            // Ties a person to an item, with optional Start, Finish and Duration. Start and Finish
            // have precision 0, so they keep no fractions of a second. IX_ItemPerson, added at the
            // end of this method, allows only one live row for each item and person.
            CreateTable(
                "dbo.Interests",
                c => new
                    {
                        InterestId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DeletionTime = c.DateTime(precision: 7, storeType: "datetime2"),
                        PersonId = c.Guid(nullable: false),
                        ItemId = c.Guid(nullable: false),
                        Start = c.DateTime(precision: 0, storeType: "datetime2"),
                        Finish = c.DateTime(precision: 0, storeType: "datetime2"),
                        Duration = c.Int(),
                    })
                .PrimaryKey(t => t.InterestId)
                .ForeignKey("dbo.People", t => t.PersonId)
                .ForeignKey("dbo.Items", t => t.ItemId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.ItemId)
                .Index(t => t.PersonId);
            
            // Each person belongs to one team. Login is capped at 100 characters and is unique
            // within a team among live rows only, through IX_PersonLogin. For example, with rows
            // (team T, "ann", deleted) and (team T, "ann", live), the index sees only the second,
            // so a freed login can be reused. PasswordHash and PasswordSalt hold at most 16 bytes
            // each, so a longer value is rejected on write.
            CreateTable(
                "dbo.People",
                c => new
                    {
                        PersonId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DeletionTime = c.DateTime(precision: 7, storeType: "datetime2"),
                        TeamId = c.Guid(nullable: false),
                        IsClient = c.Boolean(nullable: false),
                        IsObserver = c.Boolean(nullable: false),
                        Login = c.String(nullable: false, maxLength: 100),
                        Email = c.String(nullable: false),
                        PasswordHash = c.Binary(nullable: false, maxLength: 16),
                        PasswordSalt = c.Binary(nullable: false, maxLength: 16),
                        AuthorizationLevel = c.Int(nullable: false),
                        CommitmentTime = c.DateTime(precision: 0, storeType: "datetime2"),
                    })
                .PrimaryKey(t => t.PersonId)
                .ForeignKey("dbo.Teams", t => t.TeamId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.TeamId);
            
            // A client registered to one person. ClientTypeId is a nullable byte: a client may
            // have no type, but any type it has must match a ClientTypes row. Revoked,
            // RegistrationTime and Token are required.
            CreateTable(
                "dbo.PairedClients",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DeletionTime = c.DateTime(precision: 7, storeType: "datetime2"),
                        PersonId = c.Guid(nullable: false),
                        ClientTypeId = c.Byte(),
                        Revoked = c.Boolean(nullable: false),
                        RegistrationTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Token = c.String(nullable: false),
                        Comment = c.String(),
                    })
                .PrimaryKey(t => t.PairedClientId)
                .ForeignKey("dbo.ClientTypes", t => t.ClientTypeId)
                .ForeignKey("dbo.People", t => t.PersonId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.PersonId)
                .Index(t => t.ClientTypeId);
            
            // Sessions of a paired client. Start is required while Finish is nullable, so a
            // session row can be stored before it has ended. This table has no DeletionTime.
            CreateTable(
                "dbo.ClientSessions",
                c => new
                    {
                        ClientSessionId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        PairedClientId = c.Guid(nullable: false),
                        Start = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Finish = c.DateTime(precision: 7, storeType: "datetime2"),
                        Comment = c.String(),
                    })
                .PrimaryKey(t => t.ClientSessionId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.PairedClientId);
            
            // A lookup table keyed by a byte, so it can hold at most 256 types. It has no
            // InsertionTime, and Name must be unique.
            CreateTable(
                "dbo.ClientTypes",
                c => new
                    {
                        ClientTypeId = c.Byte(nullable: false),
                        Name = c.String(nullable: false, maxLength: 200),
                    })
                .PrimaryKey(t => t.ClientTypeId)
                .Index(t => t.Name, unique: true);
            
            // A span of time that a person records against an item. StartTime and EndTime are both
            // required and hold whole seconds. Unlike Interests, nothing here limits how many live
            // periods one person may have on one item.
            CreateTable(
                "dbo.Periods",
                c => new
                    {
                        PeriodId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DeletionTime = c.DateTime(precision: 7, storeType: "datetime2"),
                        PersonId = c.Guid(nullable: false),
                        ItemId = c.Guid(nullable: false),
                        StartTime = c.DateTime(nullable: false, precision: 0, storeType: "datetime2"),
                        Comment = c.String(),
                        EndTime = c.DateTime(nullable: false, precision: 0, storeType: "datetime2"),
                    })
                .PrimaryKey(t => t.PeriodId)
                .ForeignKey("dbo.People", t => t.PersonId)
                .ForeignKey("dbo.Items", t => t.ItemId)
                .Index(t => t.InsertionTime, clustered: true)
                .Index(t => t.ItemId)
                .Index(t => t.PersonId);
            
            // Links two People rows to each other. The composite key allows each
            // supervisor–supervisee pair only once, while a person can appear in many pairs on
            // either side.
            CreateTable(
                "dbo.SupervisoryRelationships",
                c => new
                    {
                        SupervisorId = c.Guid(nullable: false),
                        SuperviseeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.SupervisorId, t.SuperviseeId })
                .ForeignKey("dbo.People", t => t.SupervisorId)
                .ForeignKey("dbo.People", t => t.SuperviseeId)
                .Index(t => t.SupervisorId)
                .Index(t => t.SuperviseeId)
                .Index(t => t.InsertionTime, clustered: true);
            
            // PeriodId is both the primary key and a foreign key to Periods. A row can therefore
            // exist only for an existing period, and there can be at most one row per period.
            CreateTable(
                "dbo.TimedPeriods",
                c => new
                    {
                        PeriodId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => t.PeriodId)
                .ForeignKey("dbo.Periods", t => t.PeriodId)
                .Index(t => t.PeriodId)
                .Index(t => t.InsertionTime, clustered: true);
            
            // The Index builder used above cannot add a WHERE clause, so the three filtered unique
            // indexes are written as raw SQL. They run after the CreateTable calls because the
            // tables must exist first. Each one enforces uniqueness only among rows whose
            // DeletionTime is null.
            Sql("create unique nonclustered index [IX_PersonLogin] on [People] ([TeamId] asc, [Login] asc) where ([DeletionTime] is null)");
            Sql("create unique nonclustered index [IX_ItemPerson] on [Interests] ([ItemId] asc, [PersonId] asc) where ([DeletionTime] is null)");
            // Grant names are unique within a team only while the grant is live, the same rule
            // IX_PersonLogin applies to logins.
            Sql("create unique nonclustered index [IX_ApiAccessGrantName] on [ApiAccessGrants] ([TeamId] asc, [Name] asc) where ([DeletionTime] is null)");
        }
        
        /// <summary>
        /// Reverses Up. SQL Server will not drop a table that a foreign key still references, so
        /// every foreign key is removed before any table. Once the keys are gone, the tables can be
        /// dropped in any order.
        /// </summary>
        public override void Down()
        {
            // Entity Framework does not track these indexes because they were made by raw SQL in
            // Up, so raw SQL removes them here, before anything else changes their tables.
            Sql("drop index [ApiAccessGrants].[IX_ApiAccessGrantName]");
            Sql("drop index [Interests].[IX_ItemPerson]");
            Sql("drop index [People].[IX_PersonLogin]");
            // All twenty-one foreign keys created in Up are dropped here. Each call names the
            // dependent table, its column and the referenced table, matching a ForeignKey call in
            // Up. Any key added to Up needs a matching line here.
            DropForeignKey("dbo.TimedPeriods", "PeriodId", "dbo.Periods");
            DropForeignKey("dbo.People", "TeamId", "dbo.Teams");
            DropForeignKey("dbo.Items", "TeamId", "dbo.Teams");
            DropForeignKey("dbo.ItemFreeFormAttributes", "TeamId", "dbo.Teams");
            DropForeignKey("dbo.ItemEnumeratedAttributes", "TeamId", "dbo.Teams");
            DropForeignKey("dbo.ItemEnumeratedAttributeValues", "ItemEnumeratedAttributeId", "dbo.ItemEnumeratedAttributes");
            DropForeignKey("dbo.Periods", "ItemId", "dbo.Items");
            DropForeignKey("dbo.Interests", "ItemId", "dbo.Items");
            DropForeignKey("dbo.SupervisoryRelationships", "SuperviseeId", "dbo.People");
            DropForeignKey("dbo.SupervisoryRelationships", "SupervisorId", "dbo.People");
            DropForeignKey("dbo.Periods", "PersonId", "dbo.People");
            DropForeignKey("dbo.PairedClients", "PersonId", "dbo.People");
            DropForeignKey("dbo.PairedClients", "ClientTypeId", "dbo.ClientTypes");
            DropForeignKey("dbo.ClientSessions", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.Interests", "PersonId", "dbo.People");
            DropForeignKey("dbo.ItemFreeFormAttributeValues", "ItemId", "dbo.Items");
            DropForeignKey("dbo.ItemFreeFormAttributeValues", "ItemFreeFormAttributeId", "dbo.ItemFreeFormAttributes");
            DropForeignKey("dbo.ItemEnumeratedAttributeValues", "ItemId", "dbo.Items");
            DropForeignKey("dbo.ItemEnumeratedAttributeValues", "EnumerationValueId", "dbo.ItemEnumerationValues");
            DropForeignKey("dbo.ItemEnumerationValues", "ItemEnumeratedAttributeId", "dbo.ItemEnumeratedAttributes");
            DropForeignKey("dbo.ApiAccessGrants", "TeamId", "dbo.Teams");
            // Next, all thirty-eight builder-made indexes are dropped. Each call names the table
            // and the column list that the index was built on in Up, including the clustered
            // InsertionTime indexes and the unique indexes on Teams.Login and ClientTypes.Name.
            DropIndex("dbo.TimedPeriods", new[] { "InsertionTime" });
            DropIndex("dbo.TimedPeriods", new[] { "PeriodId" });
            DropIndex("dbo.SupervisoryRelationships", new[] { "InsertionTime" });
            DropIndex("dbo.SupervisoryRelationships", new[] { "SuperviseeId" });
            DropIndex("dbo.SupervisoryRelationships", new[] { "SupervisorId" });
            DropIndex("dbo.Periods", new[] { "PersonId" });
            DropIndex("dbo.Periods", new[] { "ItemId" });
            DropIndex("dbo.Periods", new[] { "InsertionTime" });
            DropIndex("dbo.ClientTypes", new[] { "Name" });
            DropIndex("dbo.ClientSessions", new[] { "PairedClientId" });
            DropIndex("dbo.ClientSessions", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClients", new[] { "ClientTypeId" });
            DropIndex("dbo.PairedClients", new[] { "PersonId" });
            DropIndex("dbo.PairedClients", new[] { "InsertionTime" });
            DropIndex("dbo.People", new[] { "TeamId" });
            DropIndex("dbo.People", new[] { "InsertionTime" });
            DropIndex("dbo.Interests", new[] { "PersonId" });
            DropIndex("dbo.Interests", new[] { "ItemId" });
            DropIndex("dbo.Interests", new[] { "InsertionTime" });
            DropIndex("dbo.ItemFreeFormAttributes", new[] { "TeamId" });
            DropIndex("dbo.ItemFreeFormAttributes", new[] { "InsertionTime" });
            DropIndex("dbo.ItemFreeFormAttributeValues", new[] { "InsertionTime" });
            DropIndex("dbo.ItemFreeFormAttributeValues", new[] { "ItemFreeFormAttributeId" });
            DropIndex("dbo.ItemFreeFormAttributeValues", new[] { "ItemId" });
            DropIndex("dbo.Items", new[] { "TeamId" });
            DropIndex("dbo.Items", new[] { "InsertionTime" });
            DropIndex("dbo.ItemEnumerationValues", new[] { "ItemEnumeratedAttributeId" });
            DropIndex("dbo.ItemEnumerationValues", new[] { "InsertionTime" });
            DropIndex("dbo.ItemEnumeratedAttributeValues", new[] { "EnumerationValueId" });
            DropIndex("dbo.ItemEnumeratedAttributeValues", new[] { "InsertionTime" });
            DropIndex("dbo.ItemEnumeratedAttributeValues", new[] { "ItemEnumeratedAttributeId" });
            DropIndex("dbo.ItemEnumeratedAttributeValues", new[] { "ItemId" });
            DropIndex("dbo.ItemEnumeratedAttributes", new[] { "TeamId" });
            DropIndex("dbo.ItemEnumeratedAttributes", new[] { "InsertionTime" });
            DropIndex("dbo.Teams", new[] { "Login" });
            DropIndex("dbo.Teams", new[] { "InsertionTime" });
            DropIndex("dbo.ApiAccessGrants", new[] { "TeamId" });
            DropIndex("dbo.ApiAccessGrants", new[] { "InsertionTime" });
            // With no foreign keys left, each table is dropped, and its primary key goes with it.
            DropTable("dbo.TimedPeriods");
            DropTable("dbo.SupervisoryRelationships");
            DropTable("dbo.Periods");
            DropTable("dbo.ClientTypes");
            DropTable("dbo.ClientSessions");
            DropTable("dbo.PairedClients");
            DropTable("dbo.People");
            DropTable("dbo.Interests");
            DropTable("dbo.ItemFreeFormAttributes");
            DropTable("dbo.ItemFreeFormAttributeValues");
            DropTable("dbo.Items");
            DropTable("dbo.ItemEnumerationValues");
            DropTable("dbo.ItemEnumeratedAttributeValues");
            DropTable("dbo.ItemEnumeratedAttributes");
            DropTable("dbo.Teams");
            // ApiAccessGrants goes last even though it references Teams. This works only because
            // its foreign key was already removed above.
            DropTable("dbo.ApiAccessGrants");
        }
    }
}
