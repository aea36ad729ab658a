/*
 * Class attribute that names and describes a plug-in. Its id string goes through Guid.Parse, so a
 * malformed id throws when the attribute is instantiated.
 */
using System;

namespace Quantum.Server.Plugins
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class PluginDetailsAttribute : Attribute
    {
        public PluginDetailsAttribute(string id, string name, string description)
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
