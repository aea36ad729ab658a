using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace Quantum.Server.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class v3 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(v3));
        
        string IMigrationMetadata.Id
        {
            get { return "201901202333444_v3"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemEnumerationValueId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemEnumerationValueId })
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .ForeignKey("dbo.ItemEnumerationValues", t => t.ItemEnumerationValueId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemEnumerationValueId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetCreateOrUpdateInterests",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        InterestId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.InterestId })
                .ForeignKey("dbo.Interests", t => t.InterestId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.InterestId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemFreeFormAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemFreeFormAttributeId })
                .ForeignKey("dbo.ItemFreeFormAttributes", t => t.ItemFreeFormAttributeId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemFreeFormAttributeId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemId = c.Guid(nullable: false),
                        ItemFreeFormAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemId, t.ItemFreeFormAttributeId })
                .ForeignKey("dbo.ItemFreeFormAttributes", t => t.ItemFreeFormAttributeId)
                .ForeignKey("dbo.Items", t => t.ItemId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemId)
                .Index(t => t.ItemFreeFormAttributeId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributes",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemFreeFormAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemFreeFormAttributeId })
                .ForeignKey("dbo.ItemFreeFormAttributes", t => t.ItemFreeFormAttributeId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemFreeFormAttributeId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemId = c.Guid(nullable: false),
                        ItemFreeFormAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemId, t.ItemFreeFormAttributeId })
                .ForeignKey("dbo.ItemFreeFormAttributes", t => t.ItemFreeFormAttributeId)
                .ForeignKey("dbo.Items", t => t.ItemId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemId)
                .Index(t => t.ItemFreeFormAttributeId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemId = c.Guid(nullable: false),
                        ItemEnumeratedAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemId, t.ItemEnumeratedAttributeId })
                .ForeignKey("dbo.Items", t => t.ItemId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .ForeignKey("dbo.ItemEnumeratedAttributes", t => t.ItemEnumeratedAttributeId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemId)
                .Index(t => t.ItemEnumeratedAttributeId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetCreateOrUpdateItems",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemId })
                .ForeignKey("dbo.Items", t => t.ItemId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemId = c.Guid(nullable: false),
                        ItemEnumeratedAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemId, t.ItemEnumeratedAttributeId })
                .ForeignKey("dbo.Items", t => t.ItemId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .ForeignKey("dbo.ItemEnumeratedAttributes", t => t.ItemEnumeratedAttributeId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemId)
                .Index(t => t.ItemEnumeratedAttributeId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetDeleteItems",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemId })
                .ForeignKey("dbo.Items", t => t.ItemId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetCreateOrUpdatePeriods",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        PeriodId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.PeriodId })
                .ForeignKey("dbo.Periods", t => t.PeriodId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.PeriodId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetDeletePeriods",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        PeriodId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.PeriodId })
                .ForeignKey("dbo.Periods", t => t.PeriodId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.PeriodId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetStartTimingPeriods",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        PeriodId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.PeriodId })
                .ForeignKey("dbo.Periods", t => t.PeriodId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.PeriodId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetStopTimingPeriods",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        PeriodId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.PeriodId })
                .ForeignKey("dbo.Periods", t => t.PeriodId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.PeriodId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetCreateOrUpdatePersons",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        PersonId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.PersonId })
                .ForeignKey("dbo.People", t => t.PersonId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.PersonId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetDeletePersons",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        PersonId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.PersonId })
                .ForeignKey("dbo.People", t => t.PersonId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.PersonId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetDeleteInterests",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        InterestId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.InterestId })
                .ForeignKey("dbo.Interests", t => t.InterestId)
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .Index(t => t.PairedClientId)
                .Index(t => t.InterestId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemEnumeratedAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemEnumeratedAttributeId })
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .ForeignKey("dbo.ItemEnumeratedAttributes", t => t.ItemEnumeratedAttributeId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemEnumeratedAttributeId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributes",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemEnumeratedAttributeId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemEnumeratedAttributeId })
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .ForeignKey("dbo.ItemEnumeratedAttributes", t => t.ItemEnumeratedAttributeId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemEnumeratedAttributeId)
                .Index(t => t.InsertionTime, clustered: true);
            
            CreateTable(
                "dbo.PairedClientPendingChangeSetDeleteItemEnumerationValues",
                c => new
                    {
                        PairedClientId = c.Guid(nullable: false),
                        ItemEnumerationValueId = c.Guid(nullable: false),
                        InsertionTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => new { t.PairedClientId, t.ItemEnumerationValueId })
                .ForeignKey("dbo.PairedClients", t => t.PairedClientId)
                .ForeignKey("dbo.ItemEnumerationValues", t => t.ItemEnumerationValueId)
                .Index(t => t.PairedClientId)
                .Index(t => t.ItemEnumerationValueId)
                .Index(t => t.InsertionTime, clustered: true);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemEnumerationValues", "ItemEnumerationValueId", "dbo.ItemEnumerationValues");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues", "ItemEnumerationValueId", "dbo.ItemEnumerationValues");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues", "ItemEnumeratedAttributeId", "dbo.ItemEnumeratedAttributes");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributes", "ItemEnumeratedAttributeId", "dbo.ItemEnumeratedAttributes");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues", "ItemEnumeratedAttributeId", "dbo.ItemEnumeratedAttributes");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes", "ItemEnumeratedAttributeId", "dbo.ItemEnumeratedAttributes");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemEnumerationValues", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributes", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteInterests", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateInterests", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItems", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItems", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdatePersons", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeletePersons", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetStartTimingPeriods", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetStopTimingPeriods", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdatePeriods", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeletePeriods", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributes", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues", "PairedClientId", "dbo.PairedClients");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues", "ItemFreeFormAttributeId", "dbo.ItemFreeFormAttributes");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes", "ItemFreeFormAttributeId", "dbo.ItemFreeFormAttributes");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues", "ItemFreeFormAttributeId", "dbo.ItemFreeFormAttributes");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributes", "ItemFreeFormAttributeId", "dbo.ItemFreeFormAttributes");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues", "ItemId", "dbo.Items");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues", "ItemId", "dbo.Items");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateItems", "ItemId", "dbo.Items");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues", "ItemId", "dbo.Items");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues", "ItemId", "dbo.Items");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteItems", "ItemId", "dbo.Items");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdatePeriods", "PeriodId", "dbo.Periods");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeletePeriods", "PeriodId", "dbo.Periods");
            DropForeignKey("dbo.PairedClientPendingChangeSetStartTimingPeriods", "PeriodId", "dbo.Periods");
            DropForeignKey("dbo.PairedClientPendingChangeSetStopTimingPeriods", "PeriodId", "dbo.Periods");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdatePersons", "PersonId", "dbo.People");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeletePersons", "PersonId", "dbo.People");
            DropForeignKey("dbo.PairedClientPendingChangeSetCreateOrUpdateInterests", "InterestId", "dbo.Interests");
            DropForeignKey("dbo.PairedClientPendingChangeSetDeleteInterests", "InterestId", "dbo.Interests");
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemEnumerationValues", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemEnumerationValues", new[] { "ItemEnumerationValueId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemEnumerationValues", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributes", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributes", new[] { "ItemEnumeratedAttributeId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributes", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes", new[] { "ItemEnumeratedAttributeId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteInterests", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteInterests", new[] { "InterestId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteInterests", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeletePersons", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetDeletePersons", new[] { "PersonId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeletePersons", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdatePersons", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdatePersons", new[] { "PersonId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdatePersons", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetStopTimingPeriods", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetStopTimingPeriods", new[] { "PeriodId" });
            DropIndex("dbo.PairedClientPendingChangeSetStopTimingPeriods", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetStartTimingPeriods", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetStartTimingPeriods", new[] { "PeriodId" });
            DropIndex("dbo.PairedClientPendingChangeSetStartTimingPeriods", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeletePeriods", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetDeletePeriods", new[] { "PeriodId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeletePeriods", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdatePeriods", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdatePeriods", new[] { "PeriodId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdatePeriods", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItems", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItems", new[] { "ItemId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItems", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues", new[] { "ItemEnumeratedAttributeId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues", new[] { "ItemId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItems", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItems", new[] { "ItemId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItems", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues", new[] { "ItemEnumeratedAttributeId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues", new[] { "ItemId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues", new[] { "ItemFreeFormAttributeId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues", new[] { "ItemId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributes", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributes", new[] { "ItemFreeFormAttributeId" });
            DropIndex("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributes", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues", new[] { "ItemFreeFormAttributeId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues", new[] { "ItemId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes", new[] { "ItemFreeFormAttributeId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateInterests", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateInterests", new[] { "InterestId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateInterests", new[] { "PairedClientId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues", new[] { "InsertionTime" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues", new[] { "ItemEnumerationValueId" });
            DropIndex("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues", new[] { "PairedClientId" });
            DropTable("dbo.PairedClientPendingChangeSetDeleteItemEnumerationValues");
            DropTable("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributes");
            DropTable("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes");
            DropTable("dbo.PairedClientPendingChangeSetDeleteInterests");
            DropTable("dbo.PairedClientPendingChangeSetDeletePersons");
            DropTable("dbo.PairedClientPendingChangeSetCreateOrUpdatePersons");
            DropTable("dbo.PairedClientPendingChangeSetStopTimingPeriods");
            DropTable("dbo.PairedClientPendingChangeSetStartTimingPeriods");
            DropTable("dbo.PairedClientPendingChangeSetDeletePeriods");
            DropTable("dbo.PairedClientPendingChangeSetCreateOrUpdatePeriods");
            DropTable("dbo.PairedClientPendingChangeSetDeleteItems");
            DropTable("dbo.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues");
            DropTable("dbo.PairedClientPendingChangeSetCreateOrUpdateItems");
            DropTable("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues");
            DropTable("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues");
            DropTable("dbo.PairedClientPendingChangeSetDeleteItemFreeFormAttributes");
            DropTable("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues");
            DropTable("dbo.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes");
            DropTable("dbo.PairedClientPendingChangeSetCreateOrUpdateInterests");
            DropTable("dbo.PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues");
        }
    }
}
