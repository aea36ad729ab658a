namespace Quantum.Utilities
{
    /// <summary>
    /// Changes an item's extra data (declared nowhere; written from its caller, the cancel of an
    /// interaction, which resets a teleport a user was on its way out of).
    /// </summary>
    public static class ExtraDataHelper
    {
        public enum ChangeType
        {
            Reset
        }

        /// <summary>The extra data after the change: a reset gives "0", the state an item rests in.</summary>
        public static string Apply(string extraData, ChangeType change)
        {
            switch (change)
            {
                case ChangeType.Reset:
                    return "0";
                default:
                    return extraData;
            }
        }
    }
}
