/*
 * Entity Framework migration that adds a lookup table of client transport types and links each
 * client session to one of them through a byte key. Up creates the table with a unique index on
 * Name, then adds the column, its index and the foreign key to ClientSessions. Down undoes these
 * steps, dropping the foreign key first so that the index, column and table it depends on can be
 * removed.
 */
namespace Quantum.Server.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class v2 : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ClientTransportTypes",
                c => new
                    {
                        ClientTransportTypeId = c.Byte(nullable: false),
                        Name = c.String(nullable: false, maxLength: 200),
                    })
                .PrimaryKey(t => t.ClientTransportTypeId)
                .Index(t => t.Name, unique: true);
            // No nullable flag is given, so the column allows null and existing session rows need
            // no value when it is added.
            AddColumn("dbo.ClientSessions", "ClientTransportTypeId", c => c.Byte());
            CreateIndex("dbo.ClientSessions", "ClientTransportTypeId");
            AddForeignKey("dbo.ClientSessions", "ClientTransportTypeId", "dbo.ClientTransportTypes", "ClientTransportTypeId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ClientSessions", "ClientTransportTypeId", "dbo.ClientTransportTypes");
            DropIndex("dbo.ClientTransportTypes", new[] { "Name" });
            DropIndex("dbo.ClientSessions", new[] { "ClientTransportTypeId" });
            DropColumn("dbo.ClientSessions", "ClientTransportTypeId");
            DropTable("dbo.ClientTransportTypes");
        }
    }
}
