/*
 * Wraps the outcome of a client call: an error code with an optional message or, in the generic
 * subclass, a value. Static factories build each form, and Void stands for success with no value.
 * Serialization is opt-in with one-letter keys.
 */
using System;
using Newtonsoft.Json;

namespace Quantum.Transport {
    [JsonObject(MemberSerialization.OptIn)]
    public class ClientReturnValue {
        static ClientReturnValue() {
            Void = new ClientReturnValue();
        }

        /// <summary>
        /// The message is optional and defaults to null.
        /// </summary>
        public static ClientReturnValue FromError(ClientError error, string errorMessage = null) {
            return new ClientReturnValue {
                Error = error,
                ErrorMessage = errorMessage
            };
        }

        public static ClientReturnValue<T> FromError<T>(ClientError error, string errorMessage = null) {
            return new ClientReturnValue<T> {
                Error = error,
                ErrorMessage = errorMessage
            };
        }

        /// <summary>
        /// Error and ErrorMessage stay at their defaults here.
        /// </summary>
        public static ClientReturnValue<T> FromValue<T>(T value) {
            return new ClientReturnValue<T> {
                Value = value
            };
        }

        /// <summary>
        /// A single shared instance, built once in the static constructor, with Error left at the
        /// enum default.
        /// </summary>
        public static ClientReturnValue Void { get; }

        [JsonProperty("e")]
        public ClientError Error { get; set; }

        [JsonProperty("m")]
        public string ErrorMessage { get; set; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class ClientReturnValue<T> : ClientReturnValue {
        [JsonProperty("v")]
        public T Value { get; set; }
    }
}
