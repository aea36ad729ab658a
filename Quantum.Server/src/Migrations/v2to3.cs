using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace Quantum.Server.Migrations
{
    /// <summary>
    /// The schema changes between v2 and v3 that the model holds and no other migration makes:
    /// the team permissions, people's names and password rounds, paired clients' names and sync
    /// state (with the PendingChangeSet column v4 drops), and the renamed period, session and
    /// item columns.
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class v2to3 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(v2to3));

        string IMigrationMetadata.Id
        {
            get { return "201901202333443_v2to3"; }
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
            AddColumn("dbo.Teams", "DisabledReason", c => c.String(maxLength: 400));
            AddColumn("dbo.Teams", "MemberPeriodWindow", c => c.Int());
            AddColumn("dbo.Teams", "MembersCanCreateAttributes", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "MembersCanCreateItems", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "MembersCanDeleteAttributes", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "MembersCanDeleteItems", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "MembersCanReadAllItems", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "MembersCanUpdateAttributes", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "MembersCanUpdateItems", c => c.Boolean(nullable: false));
            DropColumn("dbo.Teams", "DemystifyApiCalls");
            DropColumn("dbo.Teams", "IsPrimary");
            DropColumn("dbo.Teams", "AnonymousRead");
            DropColumn("dbo.Teams", "AnonymousCreate");
            DropColumn("dbo.Teams", "AnonymousUpdate");
            DropColumn("dbo.Teams", "AnonymousDelete");
            DropColumn("dbo.Teams", "AnonymousReadHistory");
            DropColumn("dbo.Teams", "AnonymousDeleteHistory");
            DropColumn("dbo.Teams", "ApiKey");

            AddColumn("dbo.People", "IsAdmin", c => c.Boolean(nullable: false));
            AddColumn("dbo.People", "IsEnabled", c => c.Boolean(nullable: false));
            AddColumn("dbo.People", "Name", c => c.String(nullable: false));
            AddColumn("dbo.People", "PasswordRounds", c => c.Int(nullable: false));
            AddColumn("dbo.People", "WentAway", c => c.DateTime(precision: 0, storeType: "datetime2"));
            RenameColumn("dbo.People", "PasswordHash", "Password");
            DropColumn("dbo.People", "IsClient");
            DropColumn("dbo.People", "IsObserver");
            DropColumn("dbo.People", "Email");
            DropColumn("dbo.People", "AuthorizationLevel");
            DropColumn("dbo.People", "CommitmentTime");

            AddColumn("dbo.PairedClients", "ForceRefreshOnNextConnect", c => c.Boolean(nullable: false));
            AddColumn("dbo.PairedClients", "LastSync", c => c.DateTime(nullable: false, precision: 7, storeType: "datetime2"));
            AddColumn("dbo.PairedClients", "Name", c => c.String(nullable: false));
            AddColumn("dbo.PairedClients", "PendingChangeSet", c => c.String());
            DropColumn("dbo.PairedClients", "Revoked");
            DropColumn("dbo.PairedClients", "RegistrationTime");
            DropColumn("dbo.PairedClients", "Token");
            DropColumn("dbo.PairedClients", "Comment");

            AddColumn("dbo.ClientSessions", "IpAddress", c => c.String());
            RenameColumn("dbo.ClientSessions", "Finish", "End");
            DropColumn("dbo.ClientSessions", "Comment");

            AddColumn("dbo.Interests", "Due", c => c.DateTime(precision: 0, storeType: "datetime2"));
            AddColumn("dbo.Interests", "Complete", c => c.DateTime(precision: 0, storeType: "datetime2"));
            AddColumn("dbo.Interests", "Estimate", c => c.Int());
            DropColumn("dbo.Interests", "Start");
            DropColumn("dbo.Interests", "Finish");
            DropColumn("dbo.Interests", "Duration");

            RenameColumn("dbo.Periods", "StartTime", "Start");
            RenameColumn("dbo.Periods", "EndTime", "End");
            RenameColumn("dbo.Periods", "Comment", "Notes");

            RenameColumn("dbo.Items", "Description", "Notes");
            RenameColumn("dbo.ItemEnumeratedAttributes", "Description", "Notes");
            RenameColumn("dbo.ItemEnumerationValues", "Value", "Name");
            RenameColumn("dbo.ItemFreeFormAttributes", "Value", "Name");
            RenameColumn("dbo.ItemFreeFormAttributes", "Description", "Notes");
        }

        public override void Down()
        {
            RenameColumn("dbo.ItemFreeFormAttributes", "Notes", "Description");
            RenameColumn("dbo.ItemFreeFormAttributes", "Name", "Value");
            RenameColumn("dbo.ItemEnumerationValues", "Name", "Value");
            RenameColumn("dbo.ItemEnumeratedAttributes", "Notes", "Description");
            RenameColumn("dbo.Items", "Notes", "Description");

            RenameColumn("dbo.Periods", "Notes", "Comment");
            RenameColumn("dbo.Periods", "End", "EndTime");
            RenameColumn("dbo.Periods", "Start", "StartTime");

            AddColumn("dbo.Interests", "Duration", c => c.Int());
            AddColumn("dbo.Interests", "Finish", c => c.DateTime(precision: 0, storeType: "datetime2"));
            AddColumn("dbo.Interests", "Start", c => c.DateTime(precision: 0, storeType: "datetime2"));
            DropColumn("dbo.Interests", "Estimate");
            DropColumn("dbo.Interests", "Complete");
            DropColumn("dbo.Interests", "Due");

            AddColumn("dbo.ClientSessions", "Comment", c => c.String());
            RenameColumn("dbo.ClientSessions", "End", "Finish");
            DropColumn("dbo.ClientSessions", "IpAddress");

            AddColumn("dbo.PairedClients", "Comment", c => c.String());
            AddColumn("dbo.PairedClients", "Token", c => c.String(nullable: false));
            AddColumn("dbo.PairedClients", "RegistrationTime", c => c.DateTime(nullable: false, precision: 7, storeType: "datetime2"));
            AddColumn("dbo.PairedClients", "Revoked", c => c.Boolean(nullable: false));
            DropColumn("dbo.PairedClients", "PendingChangeSet");
            DropColumn("dbo.PairedClients", "Name");
            DropColumn("dbo.PairedClients", "LastSync");
            DropColumn("dbo.PairedClients", "ForceRefreshOnNextConnect");

            AddColumn("dbo.People", "CommitmentTime", c => c.DateTime(precision: 0, storeType: "datetime2"));
            AddColumn("dbo.People", "AuthorizationLevel", c => c.Int(nullable: false));
            AddColumn("dbo.People", "Email", c => c.String(nullable: false));
            AddColumn("dbo.People", "IsObserver", c => c.Boolean(nullable: false));
            AddColumn("dbo.People", "IsClient", c => c.Boolean(nullable: false));
            RenameColumn("dbo.People", "Password", "PasswordHash");
            DropColumn("dbo.People", "WentAway");
            DropColumn("dbo.People", "PasswordRounds");
            DropColumn("dbo.People", "Name");
            DropColumn("dbo.People", "IsEnabled");
            DropColumn("dbo.People", "IsAdmin");

            AddColumn("dbo.Teams", "ApiKey", c => c.String(nullable: false));
            AddColumn("dbo.Teams", "AnonymousDeleteHistory", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "AnonymousReadHistory", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "AnonymousDelete", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "AnonymousUpdate", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "AnonymousCreate", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "AnonymousRead", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "IsPrimary", c => c.Boolean(nullable: false));
            AddColumn("dbo.Teams", "DemystifyApiCalls", c => c.Int());
            DropColumn("dbo.Teams", "MembersCanUpdateItems");
            DropColumn("dbo.Teams", "MembersCanUpdateAttributes");
            DropColumn("dbo.Teams", "MembersCanReadAllItems");
            DropColumn("dbo.Teams", "MembersCanDeleteItems");
            DropColumn("dbo.Teams", "MembersCanDeleteAttributes");
            DropColumn("dbo.Teams", "MembersCanCreateItems");
            DropColumn("dbo.Teams", "MembersCanCreateAttributes");
            DropColumn("dbo.Teams", "MemberPeriodWindow");
            DropColumn("dbo.Teams", "DisabledReason");
        }
    }
}
