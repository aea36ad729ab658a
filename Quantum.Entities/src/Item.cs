using System;
using Newtonsoft.Json;
using static Newtonsoft.Json.MemberSerialization;

namespace Quantum.Entities
{
   /// <summary>
   /// Represents a non-living inanimate physical object or something which may be regarded as one: a book, a
   /// newspaper article, an email message, a patent, a feature in a piece of software, a year, and - we hope! - much
   /// more.
   /// </summary>
   [JsonObject(OptIn)]
   public class Item : ICloneable, ICloneable<Item>, IEquatable<Item>
   {
      /// <summary>
      /// The identifier used by people for the item.
      /// </summary>
      [JsonProperty("n")]
      public string Name { get; set; }

      /// <summary>
      /// Notes that may further identify or describe the item.
      /// </summary>
      [JsonProperty("o")]
      public string Notes { get; set; }

      /// <summary>
      /// Initializes an Item.
      /// </summary>
      public Item(string name = null, string notes = null)
      {
         // Both values may be null; equality and hashing go through NullableEquals and
         // HashCodes.Combine so that null names and notes compare as equal.
         Name = name;
         Notes = notes;
      }

      /// <inheritdoc />
      public override bool Equals(object obj) => Equals(obj as Item);

      /// <inheritdoc />
      public override int GetHashCode() => HashCodes.Combine(Name, Notes);

      #region ICloneable and ICloneable<Item>

      /// <summary>
      /// Strings are immutable, so passing the same references into the new Item still gives an
      /// independent copy.
      /// </summary>
      object ICloneable.Clone() => Clone();

      /// <summary>
      /// Clones the Item.
      /// </summary>
      public Item Clone() => new Item(Name, Notes);

      #endregion

      #region IEquatable<Item>

      /// <inheritdoc />
      public bool Equals(Item other) =>
         other                 != null    &&
         Name.NullableEquals(other.Name)  &&
         Notes.NullableEquals(other.Notes);

      #endregion
   }
}
