namespace Quantum.Habbo.Rooms.Wired.Effects.Movement {
    partial class WiredEffectTempOnly
    {
        /// <summary>
        /// The per-instance hook the constructor calls (declared nowhere); the box needs nothing
        /// from it.
        /// </summary>
        internal static void InitWiredEffect(object instance) {
        }
    }
}
