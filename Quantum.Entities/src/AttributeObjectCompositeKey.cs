using System;

namespace Quantum.Entities
{
   /// <summary>
   /// Identifies one attribute value: the attribute and the object (item) that holds the value.
   /// </summary>
   public class AttributeObjectCompositeKey : IEquatable<AttributeObjectCompositeKey>
   {
      /// <summary>
      /// The attribute whose value this is.
      /// </summary>
      public Guid AttributeId { get; }

      /// <summary>
      /// The object that holds the value.
      /// </summary>
      public Guid ObjectId { get; }

      /// <summary>
      /// Initializes an AttributeObjectCompositeKey.
      /// </summary>
      public AttributeObjectCompositeKey(Guid attributeId, Guid objectId)
      {
         AttributeId = attributeId;
         ObjectId = objectId;
      }

      /// <summary>
      /// Reads the 64 hexadecimal digits written by ToString: the attribute id, then the object id.
      /// </summary>
      public static AttributeObjectCompositeKey Parse(string value)
      {
         if (value == null)
            throw new ArgumentNullException(nameof(value));
         if (value.Length != 64)
            throw new FormatException("A composite key has 64 hexadecimal digits");
         return new AttributeObjectCompositeKey(Guid.ParseExact(value.Substring(0, 32), "N"), Guid.ParseExact(value.Substring(32), "N"));
      }

      /// <summary>
      /// Both ids as 32 hexadecimal digits each, attribute id first.
      /// </summary>
      public override string ToString() => AttributeId.SerializeValue() + ObjectId.SerializeValue();

      /// <inheritdoc />
      public override bool Equals(object obj) => Equals(obj as AttributeObjectCompositeKey);

      /// <inheritdoc />
      public override int GetHashCode() => HashCodes.Combine(AttributeId, ObjectId);

      /// <inheritdoc />
      public bool Equals(AttributeObjectCompositeKey other) =>
         other != null &&
         AttributeId.Equals(other.AttributeId) &&
         ObjectId.Equals(other.ObjectId);
   }
}
