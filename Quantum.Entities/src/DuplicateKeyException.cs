/*
 * Exception that UnionWith throws when a key is already in the target dictionary and overwriting
 * duplicates is off.
 */
using System;

namespace Quantum.Entities
{
    public class DuplicateKeyException : Exception
    {
        public DuplicateKeyException()
            : base()
        {

        }

        public DuplicateKeyException(string message)
            : base(message)
        {

        }

        public DuplicateKeyException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
