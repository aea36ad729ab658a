using System;
using Newtonsoft.Json;
using static Newtonsoft.Json.MemberSerialization;

namespace Quantum.Entities
{
   /// <summary>
   /// Represents a possible person-specific correlation to a particular item (for instance, a rating or comment).
   /// </summary>
   /// <typeparam name="T">The type of correlation being represented. For instance, a Comment.</typeparam>
   [JsonObject(OptIn)]
   public class ItemPersonCorrelation<T> : ICloneable, ICloneable<ItemPersonCorrelation<T>>, IEquatable<ItemPersonCorrelation<T>>
      where T : class, ICloneable<T>
   {
      /// <summary>
      /// The item to which the ItemPersonCorrelation applies.
      /// </summary>
      [JsonProperty("i")]
      public Guid ItemId { get; set; }

      /// <summary>
      /// The person to whom the ItemPersonCorrelation applies.
      /// </summary>
      [JsonProperty("p")]
      public Guid PersonId { get; }
      
      /// <summary>
      /// The inherently person-specific correlation which is the raison d'être of the ItemPersonCorrelation. For instance,  a
      /// rating or comment.
      /// </summary>
      [JsonProperty("c")]
      public T CorrelatedEntity { get; }
      

      /// <summary>
      /// Initializes an ItemPersonCorrelation.
      /// </summary>
      /// <param name="itemId">The unique identifier of the item.</param>
      /// <param name="personId">The unique identifier of the person.</param>
      /// <param name="correlatedEntity">The person-specific correlation.</param>
      public ItemPersonCorrelation(Guid itemId, Guid personId, T correlatedEntity = null)
      {
         ItemId = itemId;
         PersonId = personId;
         // The entity is cloned on the way in, so later changes to the caller's object do not
         // reach this correlation. A null entity stays null.
         CorrelatedEntity = correlatedEntity?.Clone();
      }


      /// <inheritdoc />
      public override bool Equals(object obj) => Equals(obj as ItemPersonCorrelation<T>);

      /// <inheritdoc />
      public override int GetHashCode() => HashCodes.Combine(ItemId, PersonId, CorrelatedEntity);


      #region ICloneable and ICloneable<ItemPersonCorrelation<T>>

      /// <summary>
      /// Clone clones CorrelatedEntity, and the constructor clones it again, so each copy makes two
      /// clones of the entity; only the second is kept.
      /// </summary>
      object ICloneable.Clone() => Clone();

      /// <summary>
      /// Clones the ItemPersonCorrelation.
      /// </summary>
      public ItemPersonCorrelation<T> Clone() =>
         new ItemPersonCorrelation<T>(ItemId, PersonId, CorrelatedEntity?.Clone());

      #endregion

      #region IEquatable<ItemPersonCorrelation<T>>

      /// <inheritdoc />
      public bool Equals(ItemPersonCorrelation<T> other)
      {
         if (other != null)
         {
            // Both identifiers must match before the entity is compared. Two correlations with no
            // entity and the same ids are therefore equal.
            if (ItemId.Equals(other.ItemId) && PersonId.Equals(other.PersonId))
               return CorrelatedEntity.NullableEquals(other.CorrelatedEntity);
         }

         // Reached for a null argument or for mismatched identifiers.
         return false;
      }
      #endregion
   }
}
