/*
 * A record with a fixed id and name, plus three changeable integer values.
 */
namespace Quantum.HabboHotel.Data
{
    public class DataEntry
    {
        public readonly int Id;
        public readonly string Name;
        public int FirstValue;
        public int SecondValue;
        public int ThirdValue;

    }
}
