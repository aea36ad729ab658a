using System;
using Newtonsoft.Json;
using static Newtonsoft.Json.MemberSerialization;

namespace Quantum.Entities
{
   /// <summary>
   /// A span of time, with a start, an end, and optional notes about it.
   /// </summary>
   [JsonObject(OptIn)]
   public class Period : ICloneable, ICloneable<Period>, IEquatable<Period>
   {
      /// <summary>
      /// The end of the period.
      /// </summary>
      [JsonProperty("e")]
      public DateTime End         { get; set; }

      /// <summary>
      /// Notes describing the time span.
      /// </summary>
      [JsonProperty("n")]
      public string   Notes       { get; set; }

      /// <summary>
      /// The beginning of the period.
      /// </summary>
      [JsonProperty("s")]
      public DateTime Start       { get; set; }

      /// <summary>
      /// Initializes a Period.
      /// </summary>
      /// <param name="end">The end of the Period.</param>
      /// <param name="start">The beginning of the Period.</param>
      /// <param name="notes">Optional notes describing the time span.</param>
      public Period(DateTime end, DateTime start, string notes = null)
      {
         // The constructor takes end before start, and nothing checks that Start is not later than
         // End. Callers must keep that order themselves.
         End   = end;
         Notes = notes;
         Start = start;
      }

      /// <inheritdoc />
      public override bool Equals(object obj) => Equals(obj as Period);

      /// <inheritdoc />
      public override int GetHashCode() => HashCodes.Combine(End, Notes, Start);

      #region ICloneable and ICloneable<Period>

      /// <summary>
      /// Clone passes End before Start to match the constructor's parameter order. Swapping them
      /// would silently reverse the period.
      /// </summary>
      object ICloneable.Clone() => Clone();

      /// <summary>
      /// Clones the Period.
      /// </summary>
      public Period Clone() => new Period(End, Start, Notes);

      #endregion

      #region IEquatable<Period>

      /// <inheritdoc />
      public bool Equals(Period other)
      {
         if (other != null)
         {
            // End and Start are non-nullable, so plain Equals is enough for them; only Notes needs
            // a null-aware comparison.
            if (End.Equals(other.End) && Notes.NullableEquals(other.Notes))
               return Start.Equals(other.Start);
         }

         return false;
      }

      #endregion
   }
}
