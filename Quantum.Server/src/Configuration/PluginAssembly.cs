using System.Configuration;

namespace Quantum.Server.Configuration
{
	/// <summary>
	/// A plug-in assembly named in the configuration: its file path and the plug-in types to load
	/// from it.
	/// </summary>
	public class PluginAssembly : ConfigurationElement
	{
		[ConfigurationProperty("path", IsRequired = true, IsKey = true)]
		public string Path => (string)this["path"];

		[ConfigurationProperty("", IsDefaultCollection = true)]
		[ConfigurationCollection(typeof(PluginType), AddItemName = "pluginType")]
		public PluginTypeCollection PluginTypes => (PluginTypeCollection)this[""];
	}

	public class PluginAssemblyCollection : ConfigurationElementCollection
	{
		protected override string ElementName => "pluginAssembly";

		public override ConfigurationElementCollectionType CollectionType => ConfigurationElementCollectionType.BasicMap;

		protected override ConfigurationElement CreateNewElement() => new PluginAssembly();

		protected override object GetElementKey(ConfigurationElement element) => ((PluginAssembly)element).Path;
	}
}
