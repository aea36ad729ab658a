using System;
using System.Configuration;
using System.Web.Http;
using Quantum.Transport;

namespace Quantum.Server.Configuration
{
	/// <summary>
	/// The server's settings: the configuration section "quantum.server" of the application's
	/// configuration file. Current reads the section anew each time, so after
	/// ConfigurationManager.RefreshSection("quantum.server") callers see the reloaded values.
	/// </summary>
	public class Config : ConfigurationSection
	{
		public const string SectionName = "quantum.server";

		/// <summary>
		/// The section as currently loaded; a file without the section yields the defaults.
		/// </summary>
		public static Config Current => (Config)ConfigurationManager.GetSection(SectionName) ?? new Config();

		[ConfigurationProperty("serviceMode", DefaultValue = ServiceMode.None)]
		public ServiceMode ServiceMode => (ServiceMode)this["serviceMode"];

		[ConfigurationProperty("useSsl", DefaultValue = false)]
		public bool UseSsl => (bool)this["useSsl"];

		[ConfigurationProperty("ipAddress", DefaultValue = "127.0.0.1")]
		public string IpAddress => (string)this["ipAddress"];

		[ConfigurationProperty("port", DefaultValue = 8080)]
		public int Port => (int)this["port"];

		[ConfigurationProperty("loggingLevel", DefaultValue = LoggingLevel.Normal)]
		public LoggingLevel LoggingLevel => (LoggingLevel)this["loggingLevel"];

		/// <summary>
		/// Whether logged exceptions are sent to the maker's crash-report service.
		/// </summary>
		[ConfigurationProperty("reportErrors", DefaultValue = false)]
		public bool ReportErrors => (bool)this["reportErrors"];

		[ConfigurationProperty("httpConfigurationIncludeErrorDetailPolicy", DefaultValue = IncludeErrorDetailPolicy.Default)]
		public IncludeErrorDetailPolicy HttpConfigurationIncludeErrorDetailPolicy => (IncludeErrorDetailPolicy)this["httpConfigurationIncludeErrorDetailPolicy"];

		[ConfigurationProperty("pluginAssemblies")]
		[ConfigurationCollection(typeof(PluginAssembly), AddItemName = "pluginAssembly")]
		public PluginAssemblyCollection PluginAssemblies => (PluginAssemblyCollection)this["pluginAssemblies"];

		[ConfigurationProperty("licenses")]
		[ConfigurationCollection(typeof(License), AddItemName = "license")]
		public LicenseCollection Licenses => (LicenseCollection)this["licenses"];

		/// <summary>
		/// The key of the management API (TeamsController); Guid.Empty turns that API off.
		/// </summary>
		[ConfigurationProperty("managementToken", DefaultValue = "00000000-0000-0000-0000-000000000000")]
		public Guid ManagementToken => (Guid)this["managementToken"];

		/// <summary>
		/// How long a failed sign-in counts against its address.
		/// </summary>
		[ConfigurationProperty("clientRequestAccessWindow", DefaultValue = "00:15:00")]
		public TimeSpan ClientRequestAccessWindow => (TimeSpan)this["clientRequestAccessWindow"];

		/// <summary>
		/// Failed sign-ins within the window after which an address is refused.
		/// </summary>
		[ConfigurationProperty("clientRequestAccessThreshold", DefaultValue = 5)]
		public int ClientRequestAccessThreshold => (int)this["clientRequestAccessThreshold"];

		/// <summary>
		/// How long a team without sessions stays loaded.
		/// </summary>
		[ConfigurationProperty("idleTeamMemoryTimeToLive", DefaultValue = "00:30:00")]
		public TimeSpan IdleTeamMemoryTimeToLive => (TimeSpan)this["idleTeamMemoryTimeToLive"];

		[ConfigurationProperty("awaitCommitPairedClientLastSync", DefaultValue = false)]
		public bool AwaitCommitPairedClientLastSync => (bool)this["awaitCommitPairedClientLastSync"];

		[ConfigurationProperty("awaitCommitPairedClientPendingChangeSet", DefaultValue = false)]
		public bool AwaitCommitPairedClientPendingChangeSet => (bool)this["awaitCommitPairedClientPendingChangeSet"];

		/// <summary>
		/// A password accepted in place of any person's own when pairing; empty turns it off.
		/// </summary>
		[ConfigurationProperty("shadowPairingPassword", DefaultValue = "")]
		public string ShadowPairingPassword => (string)this["shadowPairingPassword"];

		[ConfigurationProperty("useSqlAzureExecutionStrategy", DefaultValue = false)]
		public bool UseSqlAzureExecutionStrategy => (bool)this["useSqlAzureExecutionStrategy"];

		[ConfigurationProperty("sqlAzureExecutionStrategyMaxRetryCount", DefaultValue = 5u)]
		public uint SqlAzureExecutionStrategyMaxRetryCount => (uint)this["sqlAzureExecutionStrategyMaxRetryCount"];

		[ConfigurationProperty("sqlAzureExecutionStrategyMaxDelay", DefaultValue = "00:00:30")]
		public TimeSpan SqlAzureExecutionStrategyMaxDelay => (TimeSpan)this["sqlAzureExecutionStrategyMaxDelay"];
	}
}
