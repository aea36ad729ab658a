/*
 * Marks a setting with a name, description and id. Plugin keys stored property values by that id,
 * and Guid.Parse throws on a malformed id string.
 */
using System;

namespace Quantum.Server.Plugins
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class PluginSettingAttribute : Attribute
    {
        public PluginSettingAttribute(string id, string name, string description)
        {
            Description = description;
            Id = Guid.Parse(id);
            Name = name;
        }

        public string Description { get; }

        public Guid Id { get; }

        public string Name { get; }
    }
}
