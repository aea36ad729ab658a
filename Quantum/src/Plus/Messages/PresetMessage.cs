/*
 * Holds one preset message's id, name, minimum rank, template and enabled flag, and fills the
 * template with a user name and today's date.
 */
using System;
using System.Runtime.CompilerServices;

namespace Plus.Messages
{
    public partial class PresetMessage
    {
        public int Id;
        public string Name;
        public int MinimumRank;
        public string Template;
        public bool Enabled;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PresetMessage(int id, string name, int minimumRank, string template, bool enabled)
        {
            RuntimeState.Current.Verify();
            // Register gets this instance before any field below is assigned.
            Register(this);
            Id = id;
            MinimumRank = minimumRank;
            Name = name;
            Template = template;
            Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Format(string userName)
        {
            // The template's {0} becomes userName and {1} the date as dd-MM-yy; any higher
            // placeholder index throws FormatException.
            return string.Format(Template, userName, DateTime.Today.ToString("dd-MM-yy"));
        }
    }
}
