using System;
using Newtonsoft.Json;
using static Newtonsoft.Json.MemberSerialization;

namespace Quantum.Entities
{
   /// <summary>
   /// Represents a person, with an optional name and an optional point in time at which the person went away.
   /// </summary>
   [JsonObject(OptIn)]
   public class Person : ICloneable, ICloneable<Person>, IEquatable<Person>
   {
      /// <summary>
      /// Optional: human-readable name of the Person.
      /// </summary>
      [JsonProperty("n")] public string Name { get; set; }

      /// <summary>
      /// Optional: indication on Date/time at which the Person went away.
      /// </summary>
      [JsonProperty("a")] public DateTime? WentAway { get; set; }

      /// <summary>
      /// Initializes a person.
      /// </summary>
      public Person(string name = null, DateTime? wentAway = null)
      {
         // A null WentAway means no departure is recorded. It takes part in equality, so the same
         // name with and without a WentAway gives two different people.
         Name     = name;
         WentAway = wentAway;
      }

      /// <inheritdoc />
      public override bool Equals(object obj) => Equals(obj as Person);

      /// <inheritdoc />
      public override int GetHashCode() => HashCodes.Combine(Name, WentAway);

      #region ICloneable and ICloneable<Person>

      /// <summary>
      /// Name is an immutable string and WentAway a value type, so this shallow copy shares no
      /// state that can change.
      /// </summary>
      object ICloneable.Clone() => Clone();

      /// <summary>
      /// Clones the Person.
      /// </summary>
      public Person Clone() => new Person(Name, WentAway);

      #endregion

      #region IEquatable<Person>

      /// <inheritdoc />
      public bool Equals(Person other) =>
         other                     != null    &&
          Name.NullableEquals(other.Name)     &&
          WentAway.NullableEquals(other.WentAway);

   #endregion
   }
}
