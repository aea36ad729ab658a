using System;
using Newtonsoft.Json;
using static Newtonsoft.Json.MemberSerialization;

namespace Quantum.Entities
{
   /// <summary>
   /// Represents an entity that belongs to a particular attribute (for instance, one of its enumeration values).
   /// </summary>
   /// <typeparam name="T">The type of the entity being correlated. For instance, an EnumerationValue.</typeparam>
   [JsonObject(OptIn)]
   public class AttributeCorrelation<T> : ICloneable, ICloneable<AttributeCorrelation<T>>, IEquatable<AttributeCorrelation<T>>
      where T : class, ICloneable<T>
   {
      /// <summary>
      /// The attribute to which the AttributeCorrelation applies.
      /// </summary>
      [JsonProperty("a")]
      public Guid AttributeId { get; set; }

      /// <summary>
      /// The entity that belongs to the attribute.
      /// </summary>
      [JsonProperty("c")]
      public T CorrelatedEntity { get; }

      /// <summary>
      /// Initializes an AttributeCorrelation.
      /// </summary>
      /// <param name="attributeId">The unique identifier of the attribute.</param>
      /// <param name="correlatedEntity">The entity that belongs to the attribute.</param>
      public AttributeCorrelation(Guid attributeId, T correlatedEntity = null)
      {
         AttributeId = attributeId;
         CorrelatedEntity = correlatedEntity?.Clone();
      }

      /// <inheritdoc />
      public override bool Equals(object obj) => Equals(obj as AttributeCorrelation<T>);

      /// <inheritdoc />
      public override int GetHashCode() => HashCodes.Combine(AttributeId, CorrelatedEntity);

      #region ICloneable and ICloneable<AttributeCorrelation<T>>

      object ICloneable.Clone() => Clone();

      /// <summary>
      /// Clones the AttributeCorrelation.
      /// </summary>
      public AttributeCorrelation<T> Clone() =>
         new AttributeCorrelation<T>(AttributeId, CorrelatedEntity);

      #endregion

      #region IEquatable<AttributeCorrelation<T>>

      /// <inheritdoc />
      public bool Equals(AttributeCorrelation<T> other) =>
         other != null &&
         AttributeId.Equals(other.AttributeId) &&
         CorrelatedEntity.NullableEquals(other.CorrelatedEntity);

      #endregion
   }
}
