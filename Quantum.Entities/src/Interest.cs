using System;
using Newtonsoft.Json;
using static Newtonsoft.Json.MemberSerialization;

namespace Quantum.Entities
{
   /// <summary>
   /// Represents a possibly-indefinite expressed interest in accomplishing something, specified by a point in time
   /// that is not later than a certain point in the future.
   /// </summary>
   [JsonObject(OptIn)]
   public class Interest : ICloneable, ICloneable<Interest>, IEquatable<Interest>
   {
      /// <summary>
      /// Optional: the date on which the interest was, or is to be, fulfilled.
      /// </summary>
      [JsonProperty("c")]
      public DateTime? Complete { get; set; }

      /// <summary>
      /// Optional: the deadline for completing the Interest. If specified, the point in time when the interest
      /// might elapse before being fulfilled.
      /// </summary>
      [JsonProperty("d")]
      public DateTime? Due { get; set; }

      /// <summary>
      /// Optional estimate of the time or effort required to accomplish whatever is represented by the Interest.
      /// </summary>
      [JsonProperty("e")]
      public TimeSpan? Estimate { get; set; }


      /// <summary>
      /// Initializes an Interest.
      /// </summary>
      public Interest(DateTime? complete = default, DateTime? due = default, TimeSpan? estimate = default)
      {
         // No check is made that Due, Complete and Estimate agree with one another; any
         // combination, including all null, is accepted.
         Complete = complete;
         Due = due;
         Estimate = estimate;
      }

      /// <inheritdoc />
      public override bool Equals(object obj) => Equals(obj as Interest);

      /// <inheritdoc />
      public override int GetHashCode() => HashCodes.Combine(Complete, Due, Estimate);

      #region ICloneable and ICloneable<Interest>

      /// <summary>
      /// The explicit implementation routes the untyped Clone to the typed one, so both always
      /// produce the same copy.
      /// </summary>
      object ICloneable.Clone() => Clone();

      /// <summary>
      /// Clones the Interest.
      /// </summary>
      public Interest Clone() => new Interest(Complete, Due, Estimate);

      #endregion

      #region IEquatable<Interest>

      /// <inheritdoc />
      public bool Equals(Interest other) =>
         other != null &&
         Complete.NullableEquals(other.Complete) &&
         Due.NullableEquals(other.Due) &&
         Estimate.NullableEquals(other.Estimate);
      #endregion
   }
}
