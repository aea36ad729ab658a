using System;

namespace Quantum.Server.Api.Client
{
    /// <summary>
    /// Indicates that a login conflicts with an existing one.
    /// </summary>
    public class ConflictingLoginException : Exception
    {
        /// <summary>
        /// Constructor for the <see cref="ConflictingLoginException"/> class.
        /// </summary>
        public ConflictingLoginException() : base() { }

        /// <summary>
        /// Constructor for the <see cref="ConflictingLoginException"/> class.
        /// </summary>
        /// <param name="message">Describes this exception.</param>
        public ConflictingLoginException(string message) : base(message) { }

        /// <summary>
        /// Constructor for the <see cref="ConflictingLoginException"/> class.
        /// </summary>
        /// <param name="message">Describes this exception.</param>
        /// <param name="innerException">Inner exception.</param>
        public ConflictingLoginException(string message, Exception innerException)
            : base(message, innerException) { }
    }

    /// <summary>
    /// Object representing a team login and name.
    /// </summary>
    public class Team
    {
        /// <summary>
        /// The team login.
        /// </summary>
        public string Login
        {
            // Auto-property with a public setter and no validation, so a Team may hold a null or
            // empty login; nothing in this type checks for duplicates, that clash surfaces as
            // ConflictingLoginException.
            get; set;
        }

        /// <summary>
        /// The team name.
        /// </summary>
        public string Name
        {
            // Kept separate from Login with no link between them; changing the name never alters
            // the login, and two teams may share a name.
            get; set;
        }
    }
}
