namespace Quantum.Utilities
{
    /// <summary>
    /// A random draw for the wired chance condition (RandomChanceBox), which keeps its bounds as
    /// a percentage range: a whole number from 0 to 100 from the environment's random numbers.
    /// </summary>
    internal static class RandomNumber
    {
        internal static int GetRandom()
        {
            return QuantumEnvironment.GetRandomNumber(0, 100);
        }
    }
}
