using Quantum.Entities;
using Xunit;

namespace Quantum.Entities.Tests
{
   public class HashCodesTests
   {
      [Fact]
      public void CombineDependsOnTheOrderOfItsValues()
      {
         Assert.Equal(HashCodes.Combine(1, "a"), HashCodes.Combine(1, "a"));
         Assert.NotEqual(HashCodes.Combine(1, 2), HashCodes.Combine(2, 1));
      }
   }
}
