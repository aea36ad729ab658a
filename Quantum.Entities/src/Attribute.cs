using System;
using Newtonsoft.Json;
using static Newtonsoft.Json.MemberSerialization;

namespace Quantum.Entities
{
   /// <summary>
   /// Represents an attribute that items may carry, either free-form or chosen from enumeration values.
   /// </summary>
   [JsonObject(OptIn)]
   public class Attribute : ICloneable, ICloneable<Attribute>, IEquatable<Attribute>
   {
      /// <summary>
      /// The name used by people for the attribute.
      /// </summary>
      [JsonProperty("n")]
      public string Name { get; set; }

      /// <summary>
      /// Notes that may further describe the attribute.
      /// </summary>
      [JsonProperty("o")]
      public string Notes { get; set; }

      /// <summary>
      /// True when the attribute's values are enumeration value ids rather than free text.
      /// </summary>
      [JsonProperty("s")]
      public bool IsEnumeration { get; set; }

      /// <summary>
      /// Initializes an Attribute.
      /// </summary>
      public Attribute(string name = null, string notes = null, bool isEnumeration = false)
      {
         Name = name;
         Notes = notes;
         IsEnumeration = isEnumeration;
      }

      /// <inheritdoc />
      public override bool Equals(object obj) => Equals(obj as Attribute);

      /// <inheritdoc />
      public override int GetHashCode() => HashCodes.Combine(Name, Notes, IsEnumeration);

      #region ICloneable and ICloneable<Attribute>

      object ICloneable.Clone() => Clone();

      /// <summary>
      /// Clones the Attribute.
      /// </summary>
      public Attribute Clone() => new Attribute(Name, Notes, IsEnumeration);

      #endregion

      #region IEquatable<Attribute>

      /// <inheritdoc />
      public bool Equals(Attribute other) =>
         other != null &&
         Name.NullableEquals(other.Name) &&
         Notes.NullableEquals(other.Notes) &&
         IsEnumeration == other.IsEnumeration;

      #endregion
   }
}
