/*
 * Attribute marking one property or field as a team plugin setting, with an identifier, name and
 * description.
 */
using System;
using System.ComponentModel;

namespace Quantum.Server.Plugins
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class TeamPluginSettingAttribute : Attribute
    {
        public TeamPluginSettingAttribute(string id, string name, string description)
        {
            Description = description;
            // Guid.Parse throws on a malformed or null id, so a bad id fails when reflection
            // creates the attribute.
            Id = Guid.Parse(id);
            Name = name;
        }

        public string Description { get; }
        public Guid Id { get; }
        public string Name { get; }
    }
}
