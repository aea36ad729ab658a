namespace Quantum
{
   /// <summary>
    /// Common interface for classes that must support cloning. Cloning is the creation of a separate instance that
    /// is a value-based equivalent of the original instance (and can be one in all respects).
    /// </summary>
   public interface ICloneable
   {
      /// <summary>
      /// Clone a class of this type, returning it as an Object. Clients are expected to cast this Object to the
      /// same type as the original.
      /// </summary>
      /// <returns>The cloned class</returns>
      object Clone();
   }

   /// <summary>
   /// Common interface for classes that must support type-returning cloning. Cloning is the creation of a separate
   /// instance that is value-based equivalent of the original (and can be one in all respects).
   /// </summary>
   /// <typeparam name="T">The type of the cloned class</typeparam>
   public interface ICloneable<T>
   {
      /// <summary>
      /// Clone a class of this type, returning it as an instance of the same type.
      /// </summary>
      /// <returns>The cloned class</returns>
      T Clone();
   }
}
