namespace Quantum.Server.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class v4 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(v4));
        
        string IMigrationMetadata.Id
        {
            get { return "201901310504017_v4"; }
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
            DropColumn("dbo.PairedClients", "PendingChangeSet");
        }
        
        public override void Down()
        {
            AddColumn("dbo.PairedClients", "PendingChangeSet", c => c.String());
        }
    }
}
