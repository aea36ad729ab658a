using System.Configuration;

namespace Quantum.Server.Configuration
{
	/// <summary>
	/// One plug-in type, by its full name, inside a configured plug-in assembly.
	/// </summary>
	public class PluginType : ConfigurationElement
	{
		[ConfigurationProperty("typeName", IsRequired = true, IsKey = true)]
		public string TypeName => (string)this["typeName"];
	}

	public class PluginTypeCollection : ConfigurationElementCollection
	{
		protected override string ElementName => "pluginType";

		public override ConfigurationElementCollectionType CollectionType => ConfigurationElementCollectionType.BasicMap;

		protected override ConfigurationElement CreateNewElement() => new PluginType();

		protected override object GetElementKey(ConfigurationElement element) => ((PluginType)element).TypeName;
	}
}
