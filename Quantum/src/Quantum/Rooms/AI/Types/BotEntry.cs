/*
 * Declares a read-only record holding an id, name and integer value.
 */
namespace Quantum.Rooms.AI.Types
{
	public class BotEntry
	{
		public readonly int Id;

		public readonly string Name;

		public readonly int Value;
	}
}
